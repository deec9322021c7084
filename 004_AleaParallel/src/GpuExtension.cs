using System;
using Alea.CSharp;
using Alea.cuRAND;
using Alea.Parallel.Device;
using Generator = Alea.cuRAND.Generator;

namespace Alea.Parallel
{
	#region GPU Extension

	/// <summary>
	/// GPU invoking extensions.
	/// </summary>
	public static class GpuExtension
	{
		/// <summary>
		/// Parallel version of for-loop.
		/// Value of i in op(i) will loop from fromInclusive (inclusive) to toExclusive(exclusive).
		/// </summary>
		/// <param name="gpu">The GPU to run.</param>
		/// <param name="fromInclusive">From inclusive.</param>
		/// <param name="toExclusive">To exclusive.</param>
		/// <param name="op">The loop body.</param>
		[GpuManaged]
		public static void For(this Gpu gpu, int fromInclusive, int toExclusive, Action<int> op)
		{
			DeviceFor.For(gpu, fromInclusive, toExclusive, op);
		}

		/// <summary>
		/// Parallel version of for-loop.
		/// Value of i in op(i) will loop from fromInclusive (inclusive) to toExclusive(exclusive).
		/// </summary>
		/// <param name="gpu">The GPU to run.</param>
		/// <param name="fromInclusive">From inclusive.</param>
		/// <param name="toExclusive">To exclusive.</param>
		/// <param name="op">The loop body.</param>
		[GpuManaged]
		public static void LongFor(this Gpu gpu, long fromInclusive, long toExclusive, Action<long> op)
		{
			DeviceFor.For(gpu, fromInclusive, toExclusive, op);
		}

		/// <summary>
		/// Parallel version of for-loop.
		/// Value of i in op(i) will loop from fromInclusive (inclusive) to toExclusive(exclusive).
		/// </summary>
		/// <param name="stream">The stream to run.</param>
		/// <param name="fromInclusive">From inclusive.</param>
		/// <param name="toExclusive">To exclusive.</param>
		/// <param name="op">The loop body.</param>
		[GpuManaged]
		public static void For(this Stream stream, int fromInclusive, int toExclusive, Action<int> op)
		{
			DeviceFor.For(stream, fromInclusive, toExclusive, op);
		}

		/// <summary>
		/// Parallel version of for-loop.
		/// Value of i in op(i) will loop from fromInclusive (inclusive) to toExclusive(exclusive).
		/// </summary>
		/// <param name="stream">The stream to run.</param>
		/// <param name="fromInclusive">From inclusive.</param>
		/// <param name="toExclusive">To exclusive.</param>
		/// <param name="op">The loop body.</param>
		[GpuManaged]
		public static void LongFor(this Stream stream, long fromInclusive, long toExclusive, Action<long> op)
		{
			DeviceFor.For(stream, fromInclusive, toExclusive, op);
		}

		/// <summary>
		/// Parallel version of for-loop.
		/// Value of i in op(i) will loop from fromInclusive (inclusive) to toExclusive(exclusive).
		/// </summary>
		/// <param name="session">The session to run.</param>
		/// <param name="fromInclusive">From inclusive.</param>
		/// <param name="toExclusive">To exclusive.</param>
		/// <param name="op">The loop body.</param>
		[GpuManaged]
		public static void For(this Session session, int fromInclusive, int toExclusive, Action<int> op)
		{
			DeviceFor.For(session, fromInclusive, toExclusive, op);
		}

		/// <summary>
		/// Parallel version of for-loop.
		/// Value of i in op(i) will loop from fromInclusive (inclusive) to toExclusive(exclusive).
		/// </summary>
		/// <param name="session">The session to run.</param>
		/// <param name="fromInclusive">From inclusive.</param>
		/// <param name="toExclusive">To exclusive.</param>
		/// <param name="op">The loop body.</param>
		[GpuManaged]
		public static void LongFor(this Session session, long fromInclusive, long toExclusive, Action<long> op)
		{
			DeviceFor.For(session, fromInclusive, toExclusive, op);
		}

		/// <summary>
		/// Sort data on device. NOTE: padding will pass to comparer.
		/// </summary>
		/// <typeparam name="T">type of values</typeparam>
		/// <param name="session">session</param>
		/// <param name="outputs">output data pointer</param>
		/// <param name="inputs">input data pointer</param>
		/// <param name="count">number of items</param>
		/// <param name="comparer">comparer</param>
		[GpuManaged]
		public static void Sort<T>(this Session session, deviceptr<T> outputs, deviceptr<T> inputs, int count, Func<T, T, bool> comparer)
		{
			DeviceSort.Sort(session, outputs, inputs, count, comparer);
		}

		/// <summary>
		/// Sort data on device.
		/// </summary>
		/// <typeparam name="T">type of elements</typeparam>
		/// <param name="session">session</param>
		/// <param name="outputs">output data pointer</param>
		/// <param name="inputs">input data pointer</param>
		/// <param name="comparer">comparer</param>
		[GpuManaged]
		public static void Sort<T>(this Session session, T[] outputs, T[] inputs, Func<T, T, bool> comparer)
		{
			// Read before any device work, so the final host barrier runs only when the caller was
			// not already inside a GPU-managed region.
			var inManaged = GlobalImplicitMemoryTracker.GetInManagedFlag();

			var outputsLen = Gpu.ArrayGetLength(outputs);
			var inputsLen = Gpu.ArrayGetLength(inputs);
			// Only inputs and outputs are compared; count is then taken from inputs, so both
			// arrays must have the same length or nothing is sorted.
			if (outputsLen != inputsLen)
				throw new ArgumentException(string.Format("Count of inputs({0}) doesn't equal to outputs({1}).",
					inputsLen, outputsLen));
			var count = inputsLen;

			// The same array for both sides is mapped once with ReadWrite access, since mapping it
			// twice with WriteOnly and ReadOnly access would give two receipts for one array.
			if (inputs == outputs)
			{
				using (var outputsPtr = session.Gpu.ArrayGetMemoryPtr<T>(outputs, Access.ReadWrite))
					DeviceSort.Sort(session, outputsPtr.Value, outputsPtr.Value, count, comparer);
			}
			else
			{
				using (var outputsPtr = session.Gpu.ArrayGetMemoryPtr<T>(outputs, Access.WriteOnly))
				using (var inputsPtr = session.Gpu.ArrayGetMemoryPtr<T>(inputs, Access.ReadOnly))
					DeviceSort.Sort(session, outputsPtr.Value, inputsPtr.Value, count, comparer);
			}

			// Outside a managed region the sorted outputs must be made visible to host code before
			// return; inside one, the enclosing region does this.
			if (!inManaged) GlobalImplicitMemoryTracker.HostReadWriteBarrier(outputs);
		}

		/// <summary>
		/// Sort key values pairs on device. NOTE: padding will pass to comparer.
		/// </summary>
		/// <typeparam name="TK">type of keys</typeparam>
		/// <typeparam name="TV">type of values</typeparam>
		/// <param name="session">session</param>
		/// <param name="outputKeys">sorted keys</param>
		/// <param name="outputValues">sorted values</param>
		/// <param name="inputKeys">input data points of keys</param>
		/// <param name="inputValues">input data points of values</param>
		/// <param name="count">number of items</param>
		/// <param name="comparer">comparer</param>
		public static void Sort<TK, TV>(this Session session, deviceptr<TK> outputKeys, deviceptr<TV> outputValues, deviceptr<TK> inputKeys, deviceptr<TV> inputValues, int count, Func<TK, TK, bool> comparer)
		{
			DeviceSort.Sort(session, outputKeys, outputValues, inputKeys, inputValues, count, comparer);
		}

		/// <summary>
		/// Sort key values pairs on device.
		/// </summary>
		/// <typeparam name="TK">type of keys</typeparam>
		/// <typeparam name="TV">type of values</typeparam>
		/// <param name="session">session</param>
		/// <param name="outputKeys">sorted keys</param>
		/// <param name="outputValues">sorted values</param>
		/// <param name="inputKeys">input keys</param>
		/// <param name="inputValues">input values</param>
		/// <param name="comparer">comparer</param>
		[GpuManaged]
		public static void Sort<TK, TV>(this Session session, TK[] outputKeys, TV[] outputValues, TK[] inputKeys, TV[] inputValues, Func<TK, TK, bool> comparer)
		{
			// Captured before any mapping, for the same reason as in the single-array Sort: it
			// decides whether host barriers run at the end.
			var inManaged = GlobalImplicitMemoryTracker.GetInManagedFlag();

			var outputKeysLen = Gpu.ArrayGetLength(outputKeys);
			var inputKeysLen = Gpu.ArrayGetLength(inputKeys);
			if (outputKeysLen != inputKeysLen)
				throw new ArgumentException(string.Format("Count of inputKeys({0}) doesn't equal to outputKeys({1})",
					inputKeysLen, outputKeysLen));
			var count = inputKeysLen;

			var outputValuesLen = Gpu.ArrayGetLength(outputValues);
			var inputValuesLen = Gpu.ArrayGetLength(inputValues);
			// Both value arrays are checked against the key count, so all four arrays must share
			// one length; for example 1000 keys need 1000 output and 1000 input values.
			if (outputValuesLen != count)
				throw new ArgumentException(string.Format("Count of outputValues({0}) doesn't equal to count({1})",
					outputValuesLen, count));
			if (inputValuesLen != count)
				throw new ArgumentException(string.Format("Count of inputValues({0}) doesn't equal to count({1})",
				inputValuesLen, count));

			// Receipts are held by hand rather than in using blocks, because an in-place array
			// shares one receipt and must be disposed exactly once.
			Reciept<deviceptr<TK>> outputKeysPtr, inputKeysPtr;
			var inputKeysInplace = false;
			// Reference equality only: two distinct arrays with the same contents still count as
			// separate input and output.
			if (inputKeys == outputKeys)
			{
				outputKeysPtr = session.Gpu.ArrayGetMemoryPtr<TK>(outputKeys, Access.ReadWrite);
				inputKeysPtr = outputKeysPtr;
				inputKeysInplace = true;
			}
			else
			{
				outputKeysPtr = session.Gpu.ArrayGetMemoryPtr<TK>(outputKeys, Access.WriteOnly);
				inputKeysPtr = session.Gpu.ArrayGetMemoryPtr<TK>(inputKeys, Access.ReadOnly);
			}

			Reciept<deviceptr<TV>> outputValuesPtr, inputValuesPtr;
			var inputValuesInplace = false;
			if (inputValues == outputValues)
			{
				outputValuesPtr = session.Gpu.ArrayGetMemoryPtr<TV>(outputValues, Access.ReadWrite);
				inputValuesPtr = outputValuesPtr;
				inputValuesInplace = true;
			}
			else
			{
				outputValuesPtr = session.Gpu.ArrayGetMemoryPtr<TV>(outputValues, Access.WriteOnly);
				inputValuesPtr = session.Gpu.ArrayGetMemoryPtr<TV>(inputValues, Access.ReadOnly);
			}

			// If the sort throws, the receipts below are not disposed.
			DeviceSort.Sort(session, outputKeysPtr.Value, outputValuesPtr.Value, inputKeysPtr.Value, inputValuesPtr.Value, count, comparer);

			// Output receipts are always owned here; input receipts only when they differ from the
			// output ones, which the flags track.
			outputKeysPtr.Dispose();
			if (!inputKeysInplace) inputKeysPtr.Dispose();
			outputValuesPtr.Dispose();
			if (!inputValuesInplace) inputValuesPtr.Dispose();

			// Both output arrays need the barrier, since keys and values are both rewritten.
			if (!inManaged)
			{
				GlobalImplicitMemoryTracker.HostReadWriteBarrier(outputKeys);
				GlobalImplicitMemoryTracker.HostReadWriteBarrier(outputValues);
			}
		}

		/// <summary>
		/// Scan data on device memory.
		/// </summary>
		/// <typeparam name="T">type of values</typeparam>
		/// <param name="session">session</param>
		/// <param name="outputs">data to get results</param>
		/// <param name="inputs">data to compute</param>
		/// <param name="init">init value of scan. It can be specified as identity.</param>
		/// <param name="count">number of items</param>
		/// <param name="op">scan operator</param>
		/// <param name="identity">identity of scan operator</param>
		[GpuManaged]
		public static void Scan<T>(this Session session, deviceptr<T> outputs, deviceptr<T> inputs, T init, int count, Func<T, T, T> op, T identity)
		{
			DeviceScan.Scan(session, outputs, inputs, init, count, op, identity);
		}

		/// <summary>
		/// Scan data.
		/// </summary>
		/// <typeparam name="T">type of values</typeparam>
		/// <param name="session">session</param>
		/// <param name="outputs">data to get results</param>
		/// <param name="inputs">data to compute</param>
		/// <param name="init">init value of scan, it can be specified as identity.</param>
		/// <param name="op">scan operator</param>
		/// <param name="identity">identity of scan operator</param>
		[GpuManaged]
		public static void Scan<T>(this Session session, T[] outputs, T[] inputs, T init, Func<T, T, T> op, T identity)
		{
			var inManaged = GlobalImplicitMemoryTracker.GetInManagedFlag();

			var outputsLen = Gpu.ArrayGetLength(outputs);
			var inputsLen = Gpu.ArrayGetLength(inputs);
			if (outputsLen != inputsLen)
				throw new ArgumentException(string.Format("Count of inputs({0}) doesn't equal to outputs({1}).",
					inputsLen, outputsLen));
			var count = inputsLen;

			// Same ownership pattern as the key-value Sort: an in-place scan maps one ReadWrite
			// receipt that serves as both input and output.
			Reciept<deviceptr<T>> outputsPtr, inputsPtr;
			var inputsInplace = false;
			if (inputs == outputs)
			{
				outputsPtr = session.Gpu.ArrayGetMemoryPtr<T>(outputs, Access.ReadWrite);
				inputsPtr = outputsPtr;
				inputsInplace = true;
			}
			else
			{
				outputsPtr = session.Gpu.ArrayGetMemoryPtr<T>(outputs, Access.WriteOnly);
				inputsPtr = session.Gpu.ArrayGetMemoryPtr<T>(inputs, Access.ReadOnly);
			}

			DeviceScan.Scan(session, outputsPtr.Value, inputsPtr.Value, init, count, op, identity);

			outputsPtr.Dispose();
			// Disposing an in-place input receipt here would dispose the output receipt a second
			// time.
			if (!inputsInplace) inputsPtr.Dispose();

			if (!inManaged) GlobalImplicitMemoryTracker.HostReadWriteBarrier(outputs);
		}

		/// <summary>
		/// Aggregate data on device.
		/// </summary>
		/// <typeparam name="T">type of item</typeparam>
		/// <param name="gpu"></param>
		/// <param name="inputs">inputs</param>
		/// <param name="numItems">number of items to reduce.</param>
		/// <param name="op">reduction operator</param>
		/// <returns>result of reduction</returns>
		[GpuManaged]
		public static T Aggregate<T>(this Gpu gpu, deviceptr<T> inputs, int numItems, Func<T, T, T> op)
		{
			return DeviceReduce.Reduce(gpu, inputs, numItems, op);
		}

		/// <summary>
		/// Aggregate data.
		/// </summary>
		/// <typeparam name="T">type of item</typeparam>
		/// <param name="gpu"></param>
		/// <param name="inputs">inputs</param>
		/// <param name="op">reduction operator</param>
		/// <returns>result of reduction</returns>
		/// <remarks>
		/// taking an array as inputs makes it easier to use this function, such as Sum does.
		/// </remarks>
		[GpuManaged]
		public static T Aggregate<T>(this Gpu gpu, T[] inputs, Func<T, T, T> op)
		{
			return DeviceReduce.Reduce(gpu, inputs, op);
		}

		/// <summary>
		/// Aggregate data. sourceOp will be executed before any other operations.
		/// </summary>
		/// <typeparam name="T">type of item</typeparam>
		/// <param name="gpu"></param>
		/// <param name="numItems">number of items</param>
		/// <param name="sourceOp">this operator will be called once for each item, to generate the input.</param>
		/// <param name="op">reduction operator</param>
		[GpuManaged]
		public static T Aggregate<T>(this Gpu gpu, int numItems, Func<int, T> sourceOp, Func<T, T, T> op)
		{
			// One device slot holds the single reduced value, written by outputOp at index i.
			using (var outputDM = gpu.AllocateDevice<T>(1))
			{
				var outputPtr = outputDM.Ptr;
				Action<int, T> outputOp = (i, value) => { outputPtr[i] = value; };

				// A null temp pointer on the first call asks only for the required size, which is
				// returned through tempLen; no reduction runs on that call.
				var tempLen = 0;
				// first round, calculate the size of temp storage
				DeviceReduce.Reduce(gpu, default(deviceptr<byte>), ref tempLen, numItems, sourceOp, outputOp, op);

				// The second call uses the same arguments and the temp buffer of the reported
				// size; changing numItems between calls would make that size stale.
				using (var tempDM = gpu.AllocateDevice<byte>(tempLen))
				{
					var tempPtr = tempDM.Ptr;
					// then set temp memory and do reduce
					DeviceReduce.Reduce(gpu, tempPtr, ref tempLen, numItems, sourceOp, outputOp, op);

					// get back the result 
					return Gpu.CopyToHost(outputDM)[0];
				}
			}
		}

		/// <summary>
		/// Aggregate data. sourceOp will be executed before any other operations.
		/// </summary>
		/// <typeparam name="T">type of item</typeparam>
		/// <param name="session"></param>
		/// <param name="numItems">number of items</param>
		/// <param name="sourceOp">
		/// This operator will be called multiple times and in different orders,
		/// with different Warps in different blocks. For each round (a round is
		/// what a single warp in a single block gonna to do in loops), the 
		/// sourceOp will be called with sequence indexs, such as [0, wrap_size).
		/// Then op will be called with the results of sourceOp to get a new iteration
		/// result.
		/// This operator is a vector operator. Returns of different elements of the
		/// vector will be combined to a single value by the op, and be outputed
		/// by outputOp.
		/// </param>
		/// <param name="outputOp">
		/// This operator will be called once for each result with its index.
		/// NOTE: the output results will be generated in different threads
		/// and blocks, so you should not write some code rely on it.
		/// </param>
		/// <param name="op">The reduction op.</param>
		[GpuManaged]
		public static void Aggregate<T>(this Session session, int numItems, Func<int, T> sourceOp, Action<T> outputOp, Func<T, T, T> op)
		{
			// The index is dropped because the public outputOp takes the value alone.
			Action<int, T> outputOp2 = (i, value) => { outputOp(value); };
			var tempLen = 0;
			// first round, calculate the size of temp storage
			DeviceReduce.Reduce(session, default(deviceptr<byte>), ref tempLen, numItems, sourceOp, outputOp2, op);
			// then set temp memory and do reduce
			var temp = session.AcquireTempMemory<byte>(TagAggregateTemp, tempLen);
			DeviceReduce.Reduce(session, temp, ref tempLen, numItems, sourceOp, outputOp2, op);
		}

		/// <summary>
		/// Its identity alone is the key for the session temp memory used by Aggregate.
		/// </summary>
		private static readonly object TagAggregateTemp = new object();

		/// <summary>
		/// Sum. 
		/// </summary>
		/// <param name="gpu"></param>
		/// <param name="inputs">data to sum</param>
		/// <returns></returns>
		[GpuManaged]
		public static int Sum(this Gpu gpu, int[] inputs)
		{
			// Integer addition here can overflow on large sums, and the result type stays int.
			return DeviceReduce.Reduce(gpu, inputs, (a, b) => a + b);
		}

		/// <summary>
		/// Sum.
		/// </summary>
		/// <param name="gpu"></param>
		/// <param name="inputs">data to sum</param>
		/// <returns></returns>
		[GpuManaged]
		public static long Sum(this Gpu gpu, long[] inputs)
		{
			return DeviceReduce.Reduce(gpu, inputs, (a, b) => a + b);
		}

		/// <summary>
		/// Sum. 
		/// </summary>
		/// <param name="gpu"></param>
		/// <param name="inputs">data to sum</param>
		/// <returns></returns>
		[GpuManaged]
		public static float Sum(this Gpu gpu, float[] inputs)
		{
			return DeviceReduce.Reduce(gpu, inputs, (a, b) => a + b);
		}

		/// <summary>
		/// Sum.
		/// </summary>
		/// <param name="gpu"></param>
		/// <param name="inputs">data to sum</param>
		/// <returns></returns>
		[GpuManaged]
		public static double Sum(this Gpu gpu, double[] inputs)
		{
			return DeviceReduce.Reduce(gpu, inputs, (a, b) => a + b);
		}

		/// <summary>
		/// Sum.
		/// </summary>
		/// <param name="gpu"></param>
		/// <param name="inputs">data to sum</param>
		/// <returns></returns>
		[GpuManagedHostAccess(false, false)]
		public static double Sum(this Gpu gpu, deviceptr<double> inputs, int length)
		{
			// The host-access attribute is set to false, false because the input is already device
			// memory and no managed array needs mapping.
			return DeviceReduce.Reduce(gpu, inputs, length, (a, b) => a + b);
		}

		/// <summary>
		/// Average.
		/// </summary>
		/// <param name="gpu"></param>
		/// <param name="inputs">data to calc average</param>
		/// <returns></returns>
		[GpuManaged]
		public static float Average(this Gpu gpu, float[] inputs)
		{
			// Each item becomes a (value, weight 1) pair; IterativeMean merges pairs and m.x takes
			// out the mean. For example, the pairs (2,1) and (4,1) merge to a mean of 3 with
			// weight 2.
			return DeviceReduce.Reduce(gpu, inputs, (_, v) => new float2(v, 1),
				m => m.x, float2.IterativeMean);
		}

		/// <summary>
		/// Average.
		/// </summary>
		/// <param name="gpu"></param>
		/// <param name="inputs">data to calc average</param>
		/// <returns></returns>
		[GpuManaged]
		public static double Average(this Gpu gpu, double[] inputs)
		{
			return DeviceReduce.Reduce(gpu, inputs, (_, v) => new double2(v, 1),
				m => m.x, double2.IterativeMean);
		}

		#region cuRAND

		/// <summary>
		/// Create a pseudo random generator.
		/// </summary>
		/// <param name="session">session</param>
		/// <param name="rngType">random generator type</param>
		/// <param name="seed">seed</param>
		/// <param name="offset">offset</param>
		/// <returns>generator</returns>
		private static Generator CreatePseudoRandomGenerator(Session session, PseudoRandomType rngType = PseudoRandomType.XORWOW, ulong seed = 0, ulong offset = 0)
		{
			RngType generatorType;
			switch (rngType)
			{
				case PseudoRandomType.XORWOW:
					generatorType = RngType.PseudoXORWOW;
					break;
				case PseudoRandomType.MRG32K3A:
					generatorType = RngType.PseudoMRG32K3A;
					break;
				case PseudoRandomType.MTGP32:
					generatorType = RngType.PseudoMTGP32;
					break;
				case PseudoRandomType.MT19937:
					generatorType = RngType.PseudoMT19937;
					break;
				case PseudoRandomType.PHILOX4_32_10:
					generatorType = RngType.PseudoPhilox4_32_10;
					break;
				default:
					throw new ArgumentOutOfRangeException("rngType", rngType, null);
			}

			var generator = Generator.CreateGpu(session.Gpu, generatorType);

			// A zero seed or offset leaves the cuRAND default in place rather than setting zero
			// explicitly.
			if (seed != 0)
				generator.SetPseudoRandomGeneratorSeed(seed);

			if (offset != 0)
				generator.SetGeneratorOffset(offset);

			return generator;
		}

		/// <summary>
		/// Create a pseudo random generator.
		/// </summary>
		/// <param name="session">session</param>
		/// <param name="rngType">random generator type</param>
		/// <param name="numDimensions">dimensions</param>
		/// <param name="offset">offset</param>
		/// <returns>generator</returns>
		private static Generator CreateQuasiRandomGenerator(Session session, QuasiRandomType rngType = QuasiRandomType.Sobol32, uint numDimensions = 1u, ulong offset = 0)
		{
			RngType generatorType;
			switch (rngType)
			{
				case QuasiRandomType.Sobol32:
					generatorType = RngType.QuasiSobol32;
					break;
				case QuasiRandomType.ScrambledSobol32:
					generatorType = RngType.QuasiScrambledSobol32;
					break;
				case QuasiRandomType.Sobol64:
					generatorType = RngType.QuasiSobol64;
					break;
				case QuasiRandomType.ScrambledSobol64:
					generatorType = RngType.QuasiScrambledSobol64;
					break;
				default:
					throw new ArgumentOutOfRangeException("rngType", rngType, null);
			}

			var generator = Generator.CreateGpu(session.Gpu, generatorType);

			// One dimension is the default, so only other values are set on the generator.
			if (numDimensions != 1)
				generator.SetQuasiRandomGeneratorDimensions(numDimensions);

			if (offset != 0)
				generator.SetGeneratorOffset(offset);

			return generator;
		}

		private static Generator GetRandomGenerator(Session session)
		{
			// The first use in a session creates a default XORWOW generator with default seed and
			// offset; later calls get the object stored under the tag.
			var generator = session.AcquireTempDisposableObject(TagCuRandGenerator, () => CreatePseudoRandomGenerator(session, PseudoRandomType.XORWOW, 0, 0)) as Generator;
			// The stored object may have been made by some other path; anything that is not a
			// Generator is rejected.
			if (generator == null) throw new ArgumentException();
			return generator;
		}

		private static readonly object TagCuRandGenerator = new object();

		/// <summary>
		/// Set up the generator of type rngType.
		/// 
		/// If the generator is already set when calling any rnd functions, then the following function do nothing. 
		/// 
		/// These functions will try to keep the generator unchanged. Such that a group of random number generators 
		/// will share the same generator. And if you just isn't good at using generators, the functions will use a
		/// default generator.
		/// </summary>
		/// <param name="session">session</param>
		/// <param name="rngType">random generator type</param>
		/// <param name="seed">seed</param>
		/// <param name="offset">offset</param>
		public static void UsingPseudoRandom(this Session session, PseudoRandomType rngType = PseudoRandomType.XORWOW, ulong seed = 0, ulong offset = 0)
		{
			var rng = CreatePseudoRandomGenerator(session, rngType, seed, offset);
			// The third argument replaces any generator already stored under the tag, so later
			// Random* calls in this session use the new one.
			session.AcquireTempDisposableObject(TagCuRandGenerator, () => rng, true);
		}

		/// <summary>
		/// Set up the generator of type rngType.
		/// 
		/// If the generator is already set when calling any rnd functions, then the following function do nothing. 
		/// 
		/// These functions will try to keep the generator unchanged. Such that a group of random number generators 
		/// will share the same generator. And if you just isn't good at using generators, the functions will use a
		/// default generator.
		/// </summary>
		/// <param name="session">session</param>
		/// <param name="rngType">random generator type</param>
		/// <param name="numDimensions">dimensions</param>
		/// <param name="offset">offset</param>
		public static void UsingQuasiRandom(this Session session, QuasiRandomType rngType = QuasiRandomType.Sobol32, uint numDimensions = 1, ulong offset = 0)
		{
			var rng = CreateQuasiRandomGenerator(session, rngType, numDimensions, offset);
			session.AcquireTempDisposableObject(TagCuRandGenerator, () => rng, true);
		}

		/// <summary>
		/// Reset the generator to pseudo random with seed and offset.
		/// </summary>
		/// <param name="session">session</param>
		/// <param name="seed">seed</param>
		/// <param name="offset">offset</param>
		public static void ResetPseudoRandom(this Session session, ulong seed = 0, ulong offset = 0)
		{
			var generator = GetRandomGenerator(session);
			// Always applied, even for zero, unlike at creation, so seed and offset really are
			// reset.
			generator.SetPseudoRandomGeneratorSeed(seed);
			generator.SetGeneratorOffset(offset);
		}

		/// <summary>
		/// Reset the generator to quasi random with dimensions and offset.
		/// </summary>
		/// <param name="session">session</param>
		/// <param name="numDimensions">dimensions</param>
		/// <param name="offset">offset</param>
		public static void ResetQuasiRandom(this Session session, uint numDimensions = 1, ulong offset = 0)
		{
			var generator = GetRandomGenerator(session);
			// This acts on whatever generator is stored; a pseudo generator is not turned into a
			// quasi one here.
			generator.SetQuasiRandomGeneratorDimensions(numDimensions);
			generator.SetGeneratorOffset(offset);
		}

		/// <summary>
		/// Generate uniform random double numbers. The default generator we are using is XORWOW.
		/// </summary>
		/// <param name="session">session</param>
		/// <param name="data">data</param>
		public static void RandomUniform(this Session session, double[] data)
		{
			GetRandomGenerator(session).GenerateUniform(data);
		}

		/// <summary>
		/// Generate uniform random float numbers. The default generator we are using is XORWOW.
		/// </summary>
		/// <param name="session">session</param>
		/// <param name="data">data</param>
		public static void RandomUniform(this Session session, float[] data)
		{
			GetRandomGenerator(session).GenerateUniform(data);
		}

		/// <summary>
		/// Generate uniform random double2 numbers. The default generator we are using is XORWOW.
		/// 
		/// Only valid for Quasi Sobol 32/64 RNGs.
		/// </summary>
		/// <param name="session">session</param>
		/// <param name="data">data</param>
		public static void RandomUniform(this Session session, double2[] data)
		{
			var generator = GetRandomGenerator(session);
			// Each element holds two scalars, so the array is filled as a flat buffer twice its
			// length; for example, 10 double2 values take 20 doubles.
			var len = Gpu.ArrayGetLongLength(data) * 2;
			using (var ptr = session.Gpu.ArrayGetMemoryPtr<double>(data, Access.ReadWrite))
			{
				generator.GenerateUniform(ptr.Value, (ulong)len);
			}
		}

		/// <summary>
		/// Generate uniform random float2 numbers. The default generator we are using is XORWOW.
		/// 
		/// Only valid for Quasi Sobol 32/64 RNGs.
		/// </summary>
		/// <param name="session">session</param>
		/// <param name="data">data</param>
		public static void RandomUniform(this Session session, float2[] data)
		{
			var generator = GetRandomGenerator(session);
			var len = Gpu.ArrayGetLongLength(data) * 2;
			using (var ptr = session.Gpu.ArrayGetMemoryPtr<float>(data, Access.ReadWrite))
			{
				generator.GenerateUniform(ptr.Value, (ulong)len);
			}
		}

		/// <summary>
		/// Generate normal random double numbers. The default generator we are using is XORWOW.
		/// </summary>
		/// <param name="session">session</param>
		/// <param name="data">data</param>
		/// <param name="mean">mean</param>
		/// <param name="stddev">standard derivation</param>
		public static void RandomNormal(this Session session, double[] data, double mean, double stddev)
		{
			GetRandomGenerator(session).GenerateNormal(data, mean, stddev);
		}

		/// <summary>
		/// Generate normal random float numbers. The default generator we are using is XORWOW.
		/// </summary>
		/// <param name="session">session</param>
		/// <param name="data">data</param>
		/// <param name="mean">mean</param>
		/// <param name="stddev">standard derivation</param>
		public static void RandomNormal(this Session session, float[] data, double mean, double stddev)
		{
			GetRandomGenerator(session).GenerateNormal(data, mean, stddev);
		}

		/// <summary>
		/// Generate log normal random double numbers. The default generator we are using is XORWOW.
		/// </summary>
		/// <param name="session">session</param>
		/// <param name="data">data</param>
		/// <param name="mean">mean</param>
		/// <param name="stddev">standard derivation</param>
		public static void RandomLogNormal(this Session session, double[] data, double mean, double stddev)
		{
			GetRandomGenerator(session).GenerateLogNormal(data, mean, stddev);
		}

		/// <summary>
		/// Generate log normal random float numbers. The default generator we are using is XORWOW.
		/// </summary>
		/// <param name="session">session</param>
		/// <param name="data">data</param>
		/// <param name="mean">mean</param>
		/// <param name="stddev">standard derivation</param>
		public static void RandomLogNormal(this Session session, float[] data, double mean, double stddev)
		{
			GetRandomGenerator(session).GenerateLogNormal(data, mean, stddev);
		}

		#endregion
	}

	#endregion
}
