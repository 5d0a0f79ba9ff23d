/// <summary>
/// Three quality levels; a higher numeric value means higher quality (Low 0 to High 2).
/// </summary>
public enum WaterQuality
{
    High = 2,
    Medium = 1,
    Low = 0
}
