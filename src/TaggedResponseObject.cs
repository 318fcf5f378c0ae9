/*
 * Plain data holder with contacts, ignored and internal flags, and tags.
 */
namespace GarreRia
{
  public class TaggedResponseObject
  {
    public ContactObject[] contact { get; set; }
    public bool ignored { get; set; }
    public bool @internal { get; set; }
    public Tag[] tags { get; set; }
  }
}
