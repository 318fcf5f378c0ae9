// Stand-in for the JsonApiSerializer package: a relationship as a JSON:API document holds it.
namespace JsonApiSerializer.JsonApi
{
    public class Relationship<T>
    {
        public T Data { get; set; }
    }
}
