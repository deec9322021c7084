/*
 * Builds lazy GPU query pipelines from arrays, index ranges, init functions and cuRAND normal
 * generators, and turns them into workflows that reduce on the device. Each query is a pair of
 * session-taking delegates: one yields the length and the other yields an index-to-value getter.
 * Operators such as Select and RowAggregate wrap a source's getter in a new one, so no device work
 * happens until a workflow's Run or an evaluator asks for getters. Reductions go through
 * DeviceReduce in two calls, the first sizing and the second using scratch memory obtained from
 * the session under shared tag objects.
 */
using System;
using System.Linq;
using Alea.cuRAND;
using Alea.Parallel.Device;
using Alea.Parallel.Lang;

namespace Alea.Parallel.Linq
{
    public static class GpuQuery
    {
        /// <summary>
        /// Identity-only keys for session.AcquireTempMemory; ColAggregate requests its scratch
        /// under this same scratch key as _Aggregate.
        /// </summary>
        private static readonly object TagAggregateTempStorage = new object();
        private static readonly object TagAggregateOutput = new object();

        #region Common Functions

        /// <summary>
        /// Addition overloads passed as method groups to Aggregate by Sum and Average; the compiler
        /// picks the overload matching the query's element type.
        /// </summary>
        public static int FuncAdd(int a, int b)
        {
            return a + b;
        }

        public static float FuncAdd(float a, float b)
        {
            return a + b;
        }

        public static double FuncAdd(double a, double b)
        {
            return a + b;
        }

        #endregion

        #region Linq Operators

        /// <summary>
        /// Fetches the source's length and getter for the session, reduces into a one-element
        /// device slot, and copies that element to the host as the return value.
        /// </summary>
        public static T _Aggregate<T>(Session session, IGpuQuery<T> source, Func<T, T, T> aggregateFunc)
        {
            var gpu = session.Gpu;
            var length = source.GetLength(session);
            var sourceGetter = source.GetGetter(session);
            var output = session.AcquireTempMemory<T>(TagAggregateOutput, 1);
            // The output has room for a single value, at index 0.
            Action<int, T> aggregateResultSetter = (i, value) => output[i] = value;
            var tempLength = 0;
            // With a default (null) storage pointer and tempLength at 0, this first call serves to
            // fill tempLength with the scratch size the real pass needs.
            DeviceReduce.Reduce(session, default(deviceptr<byte>), ref tempLength, length, sourceGetter,
                aggregateResultSetter, aggregateFunc);
            // The output has its own tag, so acquiring the scratch never frees or overlaps it.
            var temp = session.AcquireTempMemory<byte>(TagAggregateTempStorage, tempLength);
            // This second call, now with the acquired scratch, performs the actual reduction over
            // all length elements using the same getter, setter and combine function.
            DeviceReduce.Reduce(session, temp, ref tempLength, length, sourceGetter, aggregateResultSetter,
                aggregateFunc);
            var outputHost = new T[1];
            // Copying the one device element into a host array turns the device result into a
            // plain return value.
            Gpu.Copy(gpu, output, outputHost, 0, 1);
            return outputHost[0];
        }

        public static IGpuQuery<int> Range(int start, int count)
        {
            // The getter adds start to the index, so Range(5, 3) yields 5, 6, 7; the length is
            // count regardless of start.
            return new SimpleGpuQuery<int>
            {
                _GetLength = (query, session) => count,
                _GetGetter = (query, session) => (i) => i + start
            };
        }

        public static IGpuQuery<T> Init<T>(int count, Func<int, T> initFunc)
        {
            // Both delegates ignore the session; the caller's initFunc is itself the getter,
            // called with indices 0..count-1.
            return new SimpleGpuQuery<T>
            {
                _GetLength = (query, session) => count,
                _GetGetter = (query, session) => initFunc
            };
        }

        public static IGpuQuery2D<T> Init<T>(int rows, int cols, Func<int, int, T> initFunc)
        {
            // Like the 1D Init, but the getter takes (row, col) and both counts are fixed at
            // creation.
            return new SimpleGpuQuery2D<T>
            {
                _GetRowLength = (query, session) => rows,
                _GetColLength = (query, session) => cols,
                _GetGetter = (query, session) => initFunc
            };
        }

        public static IGpuQuery<T> AsGpuQuery<T>(this T[] source)
        {
            // The length is read once when the query is built, while the device copy of the array
            // is requested only when a getter is asked for in a session.
            var length = Gpu.ArrayGetLength(source);
            return new SimpleGpuQuery<T>
            {
                _GetLength = (query, session) => length,
                _GetGetter = (query, session) =>
                {
                    var mem = session.GetArrayMemory(source, true, false);
                    var dptr = new deviceptr<T>(mem.Handle);
                    // The getter captures the device pointer, so it reads device memory rather
                    // than the host array.
                    return i => dptr[i];
                }
            };

        }

        public static IGpuQuery2D<T> AsGpuQuery2D<T>(this T[,] source)
        {
            // Rows and columns come from dimensions 0 and 1 and are fixed when the query is built.
            var rows = Gpu.ArrayGetLength(source, 0);
            var cols = Gpu.ArrayGetLength(source, 1);
            return new SimpleGpuQuery2D<T>
            {
                _GetRowLength = (query, session) => rows,
                _GetColLength = (query, session) => cols,
                _GetGetter = (query, session) =>
                {
                    var mem = session.GetArrayMemory(source, true, false);
                    var dptr = new deviceptr<T>(mem.Handle);
                    // Elements are addressed as a flat row-major block: for a 2 x 3 array, (1, 2)
                    // maps to 1 * 3 + 2 = 5.
                    return (row, col) => dptr[row * cols + col];
                }
            };
        }

        public static IGpuQuery2D<T> AsGpuQuery2D<T>(this T[] source, int rows, int cols)
        {
            var length = Gpu.ArrayGetLength(source);
            // A flat array must hold exactly rows*cols elements: 6 elements pass as 2 x 3 but
            // throw as 2 x 4.
            if (rows*cols != length)
                throw new Exception(string.Format("Array length {0} does't match {1} x {2}.", length, rows, cols));

            return new SimpleGpuQuery2D<T>
            {
                _GetRowLength = (query, session) => rows,
                _GetColLength = (query, session) => cols,
                _GetGetter = (query, session) =>
                {
                    var mem = session.GetArrayMemory(source, true, false);
                    var dptr = new deviceptr<T>(mem.Handle);
                    return (row, col) => dptr[row * cols + col];
                }
            };
        }

        /// <summary>
        /// Composes lazily: the length is forwarded from the source, and the source's getter is
        /// resolved inside GetGetter against the same session.
        /// </summary>
        public static IGpuQuery<TResult> Select<TInput, TResult>(this IGpuQuery<TInput> source, Func<TInput, TResult> selectFunc)
        {
            return new SimpleGpuQuery<TResult>
            {
                _GetLength = (query, session) => source.GetLength(session),
                _GetGetter = (query, session) =>
                {
                    var sourceGetter = source.GetGetter(session);
                    // Each element is computed on demand by reading source index i and applying
                    // selectFunc; nothing is stored.
                    return i => selectFunc(sourceGetter(i));
                }
            };
        }

        public static IGpuWorkflow<T> Aggregate<T>(this IGpuQuery<T> source, Func<T, T, T> aggregateFunc)
        {
            // Only wraps the reduction; the source is not read until Run is called with a session.
            return new SimpleGpuWorkflow<T>
            {
                _Run = session => _Aggregate(session, source, aggregateFunc)
            };
        }

        public static IGpuWorkflow<float> Max(this IGpuQuery<float> source)
        {
            // Max and Min hand the matching DeviceFunction overload to Aggregate as the combine
            // step.
            return Aggregate(source, DeviceFunction.Max);
        }

        public static IGpuWorkflow<double> Max(this IGpuQuery<double> source)
        {
            return Aggregate(source, DeviceFunction.Max);
        }

        public static IGpuWorkflow<int> Max(this IGpuQuery<int> source)
        {
            return Aggregate(source, DeviceFunction.Max);
        }

        public static IGpuWorkflow<float> Min(this IGpuQuery<float> source)
        {
            return Aggregate(source, DeviceFunction.Min);
        }

        public static IGpuWorkflow<double> Min(this IGpuQuery<double> source)
        {
            return Aggregate(source, DeviceFunction.Min);
        }

        public static IGpuWorkflow<int> Min(this IGpuQuery<int> source)
        {
            return Aggregate(source, DeviceFunction.Min);
        }

        public static IGpuWorkflow<float> Sum(this IGpuQuery<float> source)
        {
            return Aggregate(source, FuncAdd);
        }

        public static IGpuWorkflow<double> Sum(this IGpuQuery<double> source)
        {
            return Aggregate(source, FuncAdd);
        }

        public static IGpuWorkflow<int> Sum(this IGpuQuery<int> source)
        {
            return Aggregate(source, FuncAdd);
        }

        public static IGpuWorkflow<float> Average(this IGpuQuery<float> source)
        {
            // Divides the device sum by the element count: for 2, 4, 6 the sum 12 over length 3
            // gives 4. The length is asked for again after the reduction, in the same session.
            return new SimpleGpuWorkflow<float>
            {
                _Run = session => _Aggregate(session, source, FuncAdd)/source.GetLength(session)
            };
        }

        public static IGpuWorkflow<double> Average(this IGpuQuery<double> source)
        {
            return new SimpleGpuWorkflow<double>
            {
                _Run = session => _Aggregate(session, source, FuncAdd)/source.GetLength(session)
            };
        }

        public static IGpuWorkflow<float> IterativeAverage(this IGpuQuery<float> source)
        {
            // Each value is paired with 1 in the second component; float2.IterativeMean combines
            // the pairs and the x component of the combined pair is returned.
            var transformedSource = source.Select(value => new float2(value, 1.0f));
            return new SimpleGpuWorkflow<float>
            {
                _Run = session => _Aggregate(session, transformedSource, float2.IterativeMean).x
            };
        }

        public static IGpuWorkflow<double> IterativeAverage(this IGpuQuery<double> source)
        {
            var transformedSource = source.Select(value => new double2(value, 1.0));
            return new SimpleGpuWorkflow<double>
            {
                _Run = session => _Aggregate(session, transformedSource, double2.IterativeMean).x
            };
        }

        #endregion

        #region GPU Random Query

        public static IGpuRandomQuery<double> NormalPseudoRandomDouble(int length, ulong seed = 0ul,
            double mean = 0.0, double stddev = 1.0,
            RngType rngType = RngType.CURAND_RNG_PSEUDO_XORWOW)
        {
            // The getter refills a device buffer with length normal values on every GetGetter call
            // and then reads it by index.
            return new SimpleGpuHostRandomQuery<double>
            {
                Batch = 0,
                _GetLength = (query, session) => length,
                _GetGetter = (query, session) =>
                {
                    var gpu = session.Gpu;
                    // The buffer is keyed by the query object itself, so it belongs to this query
                    // rather than to a shared tag.
                    var data = session.AcquireTempMemory<double>(query, length);
                    var generator = Generator.Get(gpu, rngType);
                    generator.SetPseudoRandomGeneratorSeed(seed);
                    // The offset skips length values per batch, so batches drawn with the same
                    // seed start at different positions: length 1000 with Batch 2 starts at
                    // position 2000. Both operands are widened to ulong first so the product
                    // cannot overflow int.
                    generator.SetGeneratorOffset((ulong)length*(ulong)query.Batch);
                    generator.GenerateNormal(data, (ulong)length, mean, stddev);
                    return i => data[i];
                }
            };
        }

        public static IGpuRandomQuery<float> NormalPseudoRandomSingle(int length, ulong seed = 0ul,
            float mean = 0.0f, float stddev = 1.0f,
            RngType rngType = RngType.CURAND_RNG_PSEUDO_XORWOW)
        {
            // Single-precision counterpart of the double generator, with the same seed, batch
            // offset and buffer handling.
            return new SimpleGpuHostRandomQuery<float>
            {
                Batch = 0,
                _GetLength = (query, session) => length,
                _GetGetter = (query, session) =>
                {
                    var gpu = session.Gpu;
                    var data = session.AcquireTempMemory<float>(query, length);
                    var generator = Generator.Get(gpu, rngType);
                    generator.SetPseudoRandomGeneratorSeed(seed);
                    generator.SetGeneratorOffset((ulong)length*(ulong)query.Batch);
                    generator.GenerateNormal(data, (ulong)length, mean, stddev);
                    return i => data[i];
                }
            };
        }

        public static IGpuRandomQuery2D<double> NormalPseudoRandomDouble(int rows, int cols, ulong seed = 0ul,
            double mean = 0.0, double stddev = 1.0,
            RngType rngType = RngType.CURAND_RNG_PSEUDO_XORWOW)
        {
            // Generates rows*cols values into one buffer and exposes them row-major, so (row, col)
            // reads data[row*cols + col].
            var length = rows*cols;
            return new SimpleGpuHostRandomQuery2D<double>
            {
                Batch = 0,
                _GetRowLength = (query, session) => rows,
                _GetColLength = (query, session) => cols,
                _GetGetter = (query, session) =>
                {
                    var gpu = session.Gpu;
                    var data = session.AcquireTempMemory<double>(query, length);
                    var generator = Generator.Get(gpu, rngType);
                    generator.SetPseudoRandomGeneratorSeed(seed);
                    generator.SetGeneratorOffset((ulong)length*(ulong)query.Batch);
                    generator.GenerateNormal(data, (ulong)length, mean, stddev);
                    return (row, col) => data[row*cols + col];
                }
            };
        }

        #endregion

        #region operation on 2D query

        public static IGpuQuery<TResult> RowAggregate<TSource, TAccumulate, TResult>(
            this IGpuQuery2D<TSource> source, TAccumulate initValue,
            Func<TAccumulate, TSource, TAccumulate> updateFunc,
            Func<TAccumulate, TResult> finalFunc)
        {
            // Yields one value per column: the length is the column count, and each column's
            // getter folds updateFunc down every row from initValue before finalFunc maps the
            // accumulator. Summing [[1,2],[3,4]] from 0 yields 4 and 6.
            return new SimpleGpuQuery<TResult>
            {
                _GetLength = (query, session) => source.GetColLength(session),
                _GetGetter = (query, session) =>
                {
                    // The row count and source getter are resolved once per GetGetter, outside the
                    // per-column lambda, so each column call only runs the loop.
                    var rows = source.GetRowLength(session);
                    var getter = source.GetGetter(session);
                    return (col) =>
                    {
                        var accumulate = initValue;
                        // Rows are visited in order 0..rows-1, so an order-sensitive updateFunc
                        // sees them top to bottom.
                        for (int row = 0; row < rows; row++)
                        {
                            accumulate = updateFunc(accumulate, getter(row, col));
                        }
                        return finalFunc(accumulate);
                    };
                }
            };
        }

        public static IGpuQuery<TResult> RowAggregate<TSource, TAccumulate, TResult>(
            this IGpuQuery2D<TSource> source, Func<int, TAccumulate> initFunc,
            Func<TAccumulate, TSource, int, int, TAccumulate> updateFunc,
            Func<TAccumulate, int, TResult> finalFunc)
        {
            // The same column-wise fold, except that the seed and final step receive the column
            // index and each update gets both row and column, so results can depend on position.
            return new SimpleGpuQuery<TResult>
            {
                _GetLength = (query, session) => source.GetColLength(session),
                _GetGetter = (query, session) =>
                {
                    var rows = source.GetRowLength(session);
                    var getter = source.GetGetter(session);
                    return (col) =>
                    {
                        var accumulate = initFunc(col);
                        for (int row = 0; row < rows; row++)
                        {
                            accumulate = updateFunc(accumulate, getter(row, col), row, col);
                        }
                        return finalFunc(accumulate, col);
                    };
                }
            };
        }

        public static IGpuQuery<T> ColAggregate<T>(this IGpuQuery2D<T> source, Func<T, T, T> aggregateFunc)
        {
            // Reduces each row to one value: the length is the row count, and the reduction runs
            // eagerly inside GetGetter, so the returned getter only reads precomputed results.
            return new SimpleGpuQuery<T>
            {
                _GetLength = (query, session) => source.GetRowLength(session),
                _GetGetter = (query, session) =>
                {
                    var sourceGetter = source.GetGetter(session);
                    var rows = source.GetRowLength(session);
                    var cols = source.GetColLength(session);
                    // The per-row results are keyed by this query object, while the scratch shares
                    // its tag with _Aggregate.
                    var output = session.AcquireTempMemory<T>(query, rows);
                    // The setter stores by segment index and ignores iItem, so output[r] holds row
                    // r's result.
                    Action<int, int, T> aggregateResultSetter = (iSegment, iItem, value) => output[iSegment] = value;
                    var tempLength = 0;
                    // As in _Aggregate, the first call sizes the scratch and the second reduces
                    // rows segments of cols items each; for a 2 x 3 source with addition, the
                    // output holds two row sums.
                    DeviceReduce.Reduce(session, default(deviceptr<byte>), ref tempLength, rows, cols, sourceGetter,
                        aggregateResultSetter, aggregateFunc);
                    var temp = session.AcquireTempMemory<byte>(TagAggregateTempStorage, tempLength);
                    DeviceReduce.Reduce(session, temp, ref tempLength, rows, cols, sourceGetter, aggregateResultSetter,
                        aggregateFunc);
                    return i => output[i];
                }
            };
        }

        #endregion
    }
}
