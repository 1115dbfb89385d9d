/*
 * Declares RedSheet, a class with no members, in the RedSheetDataLayer namespace.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace RedSheetDataLayer
{
    public class RedSheet
    {
    }
}
