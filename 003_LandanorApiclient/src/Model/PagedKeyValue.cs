/*
 * Holds one page of KeyValue items and, in its main constructor, derives the page count and the
 * previous/next flags from page number, page size and total count.
 */
using System;
using System.Collections.Generic;

namespace Landanor.ApiClient.Model;

public class PagedKeyValue : CustomBaseModel
{
    public int PageNumber { get; set; }
    public int PageSize { get; set; }
    public long ItemCount { get; set; }
    public int PageCount { get; set; }
    public bool HasPrevPage { get; set; }
    public bool HasNextPage { get; set; }
    public List<KeyValue> Items { get; set; }
    public PagedKeyValue(int pageNumber, int pageSize, long totalCount, IEnumerable<KeyValue> source)
    {
        Items = new();
        Items.AddRange(source);

        PageNumber = pageNumber;
        PageSize = pageSize;
        ItemCount = totalCount;
        // Rounds up: 45 items at 20 per page give 3 pages. pageSize must be above zero.
        PageCount = (int)Math.Ceiling(totalCount / (double)pageSize);
        HasPrevPage = PageNumber > 1;
        // With 3 pages, page 2 has a next page and page 3 does not; a single page never has one.
        HasNextPage = PageNumber <= PageCount - 1 && PageCount != 1;
    }
    public PagedKeyValue()
    {
        Items = new();
    }
}
