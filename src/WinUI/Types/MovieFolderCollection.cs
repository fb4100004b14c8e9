/*
 * Serializable list of MovieFolder items that adds no members of its own.
 */
using System;
using System.Collections.Generic;

namespace WinUI.Types
{
    [Serializable]
    public class MovieFolderCollection : List<MovieFolder>
    {
        public MovieFolderCollection()
        {
        }
    }
}
