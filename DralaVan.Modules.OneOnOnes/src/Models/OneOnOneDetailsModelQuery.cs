/*
 * Top-level wrapper whose OneOnOne property holds one details model.
 */
namespace DralaVan.Modules.OneOnOnes.Models;

public class OneOnOneDetailsModelQuery
{
    public OneOnOneDetailsModel OneOnOne { get; set; }
}
