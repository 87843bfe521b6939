/*
 * Declares the operations the program uses on a quality-inspection database file: opening and
 * closing a connection, checking which table layout the file holds, creating the V7 tables, and
 * reading or rewriting lots, labs, sample sets, samples, measured values, requested properties and
 * templates. Read methods fill a caller-supplied list or object passed by ref. Write methods take
 * lists, and for new rows they hand the generated ID back through a ref argument. Every method
 * except DatabasePath needs a connection opened by OpenAndLink first.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace FENREMEX
{
    public partial interface IDatabaseInterface
    {
        void Close();
        /// <summary>
        /// Doubles every apostrophe in place so the text can sit between single quotes in a SQL
        /// statement; null is left unchanged.
        /// </summary>
        void PrepareString(ref String str);

        void TestDB();
    }
}
