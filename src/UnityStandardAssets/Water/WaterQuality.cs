/*
 * Three quality levels whose numeric values rise from Low = 0 to High = 2.
 */
namespace UnityStandardAssets.Water
{
    public enum WaterQuality
    {
        High = 2,
        Medium = 1,
        Low = 0
    }
}
