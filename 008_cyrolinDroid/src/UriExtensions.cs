/*
 * Reads one column from the first row that the content resolver returns for a URI, with an
 * optional filter, and returns null when no row comes back.
 */
using System;

using Android.App;
using Android.Database;
using Android.Net;

namespace cyrolin.Droid
{
    internal static class UriExtensions
    {
        public static String? GetDataByColumn(this Android.Net.Uri uri, String column, String? selection = null, String[]? selectionArgs = null)
        {
            if (uri == null)
            {
                throw new ArgumentNullException(nameof(uri));
            }

            if (String.IsNullOrWhiteSpace(column))
            {
                throw new ArgumentNullException(nameof(column));
            }

            ICursor? cursor = null;

            String[] projection =
            {
                column
            };

            try
            {
                cursor = Application.Context.ContentResolver.Query(uri, projection, selection, selectionArgs, null);

                // A null cursor or an empty result falls through to null; a column absent from the
                // result makes GetColumnIndexOrThrow throw.
                if ((cursor != null) && cursor.MoveToFirst())
                {
                    Int32 index = cursor.GetColumnIndexOrThrow(column);

                    return cursor.GetString(index);
                }
            }
            finally
            {
                // Runs on every path, including the early return and any exception, so the cursor
                // is always closed.
                cursor?.Close();
            }

            return null;
        }
    }
}
