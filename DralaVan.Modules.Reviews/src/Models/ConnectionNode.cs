/*
 * Generic list wrapper: a total count and edges that each wrap one node.
 */
using System.Collections.Generic;

namespace DralaVan.Modules.Reviews.Models;

public class ConnectionNode<T>
{
    public T Node { get; set; }
}

public class Connection<T>
{
    public int TotalCount { get; set; }
    public List<ConnectionNode<T>> Edges { get; set; }
}
