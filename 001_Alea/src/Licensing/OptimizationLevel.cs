/*
 * Three levels with implicit values: None = 0, Primary = 1, Secondary = 2.
 */
namespace Licensing {
    internal enum OptimizationLevel
    {
        None,
        Primary,
        Secondary,
    };
}
