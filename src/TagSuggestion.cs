/*
 * Plain data holder with an integer id and a string name.
 */
namespace GarreRia
{
  public class TagSuggestion
  {
    public int id { get; set; }
    public string name { get; set; }
  }
}
