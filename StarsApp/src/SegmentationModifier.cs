/*
 * Names five comparisons: equal, and strict or inclusive greater and lower.
 */
namespace SelnoVel.Stars
{
  public enum SegmentationModifier
  {
    IsEqual = 0,
    IsGreaterThan = 1,
    IsLowerThan = 2,
    IsGreaterThanOrEqual = 3,
    IsLowerThanOrEqual = 4,
  }
}
