// Stand-in for the PagedList package, which no registry here serves: only the members that
// RedSheetDataLayer calls, IPagedList<T> and the ToPagedList(pageNumber, pageSize) extension.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PagedList
{
    /// <summary>
    /// One page of a list. Pages count from 1.
    /// </summary>
    public interface IPagedList<T> : IEnumerable<T>
    {
    }

    public static class PagedListExtensions
    {
        /// <summary>
        /// Takes page pageNumber of pageSize items; a page number or size below 1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static IPagedList<T> ToPagedList<T>(this IEnumerable<T> superset, int pageNumber, int pageSize)
        {
            if (pageNumber < 1)
                throw new ArgumentOutOfRangeException("pageNumber", pageNumber, "PageNumber cannot be below 1.");
            if (pageSize < 1)
                throw new ArgumentOutOfRangeException("pageSize", pageSize, "PageSize cannot be less than 1.");
            return new PagedList<T>(superset.Skip((pageNumber - 1) * pageSize).Take(pageSize));
        }

        private class PagedList<T> : List<T>, IPagedList<T>
        {
            public PagedList(IEnumerable<T> page) : base(page)
            {
            }
        }
    }
}
