/*
 * Plain holder that groups three integer ids, each defaulting to zero.
 */
namespace Gartetix.GartetixX.AdminTools
{
    internal class FullTextIndexInfo
    {
        internal int ObjectId { get; set; }
        internal int ColumnId { get; set; }
        internal int LanguageId { get; set; }
    }
}
