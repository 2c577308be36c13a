/*
 * Sorts FileInfo objects by last write time, oldest first, for sorts that take a non-generic
 * IComparer.
 */
using System;
using System.IO;
using System.Collections;

namespace EltaDor.UI.Utility
{
    public class CompareFileInfo : IComparer
    {
        public int Compare(object x, object y)
        {
            // Despite the names, f2 holds x and f1 holds y, so an earlier-written x gives a
            // negative result.
            FileInfo f2 = (FileInfo)x;
            FileInfo f1 = (FileInfo)y;
            return System.DateTime.Compare(f2.LastWriteTime, f1.LastWriteTime);
        }
    }
}
