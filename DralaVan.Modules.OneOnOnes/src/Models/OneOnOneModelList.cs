/*
 * Generic connection shape: TotalCount plus edges that each wrap one node. Edges starts as an
 * empty list, not null.
 */
using JsonSubTypes;
using Newtonsoft.Json;

namespace DralaVan.Modules.OneOnOnes.Models;

[JsonConverter(typeof(JsonSubtypes))]
public class ConnectionNode<T>
{
    public T Node { get; set; }
}

public class Connection<T>
{
    public int TotalCount { get; set; }
    public List<ConnectionNode<T>> Edges { get; set; } = new();
}

public class OneOnOneModelList
{
    public Connection<OneOnOneModel> OneOnOnes { get; set; }
}
