/*
 * Data record; @internal escapes the keyword, so the property is named internal.
 */
namespace GarreRia
{
  public class Tag
  {
    public int id { get; set; }
    public string contact_id { get; set; }
    public string type { get; set; }
    public string value { get; set; }
    public bool @internal { get; set; }
  }
}
