/*
 * Plain data holder with one property, an array of Tag objects.
 */
namespace GarreRia
{
  public class PendingTagsObject
  {
    public Tag[] tags { get; set; }
  }
}
