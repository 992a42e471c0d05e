/*
 * Holds every added image and a filtered view of them for display. imageList keeps all entries in
 * insertion order, while selectedImages lists, in ascending order, the imageList indexes of the
 * entries whose extension is in the extensions set and which pass the current filter; a display
 * position is a position in that list. When bSort is set, Selected maps a display position through
 * a name order that is built lazily and cached until a mutating method clears bSortIsValid. Add
 * tests only the new entry, whereas setFilter and the extension methods re-run filter over all
 * entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Advanced_Library
{
    class MyImagesContainer
    {
        string _filter = "";
        private List<ContainerImage> imageList;
        private List<int> selectedImages; //contains the indexes of the items that are displayed
        /// <summary>
        /// Entries must match PoserFileExtension exactly, that is lowercase with the leading dot
        /// such as ".pz2", since Contains compares strings case-sensitively.
        /// </summary>
        private ArrayList extensions;

        private bool _bFilterTagsWithSearchstring;
        private bool _bFilterOnlyTags;
        private List<string> _FilterTags;
        private FileIndexer _Fileindex;

        /// <summary>
        /// Keys are compared with OrdinalIgnoreCase, so "Hat" and "hat" sort together; the NUL
        /// separator sorts below every other character, which puts "hat" before "hat2".
        /// </summary>
        SortedDictionary<string, int> dicSort;
        bool bSortIsValid = false;
        List<int> SortedIndexes;

        int GetSorted (int index)
        {
            // build a dict of filenames with selectedindex so they get sorted
            if (!bSortIsValid)
            {
                dicSort.Clear();
                for (int i = 0; i < selectedImages.Count; i++)
                {
                    ContainerImage image = imageList[selectedImages[i]];
                    // The key is the name plus a NUL and the display position in ten digits, so two
                    // files both named "hat" become "hat\00000000000" and "hat\00000000001", keep
                    // their order and do not throw on a duplicate key.
                    dicSort.Add(Path.GetFileNameWithoutExtension(image.PoserFileName) + '\0' + i.ToString("D10"), selectedImages[i]);
                }

                // Values come out in key order, so SortedIndexes[k] is the imageList index of the
                // k-th name in sorted order.
                SortedIndexes = new List<int>(dicSort.Values);
                bSortIsValid = true;
            }

            return SortedIndexes[index];
        }

        public bool bSort = false;
        public class FilenameNodepath
        {
            public string Filename;
            public string Nodepath;
            public FilenameNodepath (string Filename, string Nodepath)
            {
                this.Filename = Filename;
                this.Nodepath = Nodepath;
            }
        }

        public List<FilenameNodepath> GetAllDisplayed ()
        {
            List<FilenameNodepath> lst = new List<FilenameNodepath> ();
            ContainerImage c;
            for (int index = 0; index < selectedImages.Count; index++)
            {
                // Goes through Selected, so the list follows the sorted order when bSort is set.
                c = Selected (index);
                lst.Add (new FilenameNodepath (c.PoserFileFullname, c.NodePath));
            }
            return lst;
        }

        public MyImagesContainer()
        {
            imageList = new List<ContainerImage>();
            selectedImages = new List<int>();
            dicSort = new SortedDictionary<string, int>(StringComparer.OrdinalIgnoreCase);

            extensions = new ArrayList();
        }

        public void Add(string Path, string PoserFileName, string ImageFileName, string NodePath, bool Queued, string AdditionalInfo)
        {
            imageList.Add(new ContainerImage(Path, PoserFileName, ImageFileName, NodePath, Queued, AdditionalInfo));
            bSortIsValid = false;

            if (_filter.Length > 0)
            {
                EasySearch e = new EasySearch(_filter);
                // The new entry is the last one in imageList, so appending its index keeps
                // selectedImages ascending. Here the search text is matched by EasySearch against
                // the file name rather than by the file indexer that filter uses.
                if (extensions.Contains(imageList[imageList.Count - 1].PoserFileExtension) && e.IsMatch(imageList[imageList.Count - 1].PoserFileName))
                    selectedImages.Add(imageList.Count - 1);
            }
            else
            {
                if (extensions.Contains(imageList[imageList.Count - 1].PoserFileExtension))
                    selectedImages.Add(imageList.Count - 1);
            }
        }

        public void Clear()
        {
            // Extensions and filter settings are kept, so entries added afterwards are filtered
            // the same way.
            imageList.Clear();
            selectedImages.Clear();
            dicSort.Clear();
            bSortIsValid = false;

        }

        public int AddExtension(string extension, int position, bool update)
        {
            bSortIsValid = false;
            int currentPoserFileIndex;

            // Remembers which imageList entry sits at the display position before the view
            // changes: an empty view uses 0 and a position past the end uses the last shown entry.
            if (selectedImages.Count <= 0)
                currentPoserFileIndex = 0;
            else if (position >= selectedImages.Count)
                currentPoserFileIndex = selectedImages[selectedImages.Count - 1];
            else
                currentPoserFileIndex = selectedImages[position];

            // Adding an extension that is already present changes nothing and keeps the position.
            if (extensions.Contains(extension))
                return position;

            extensions.Add(extension);

            // Without update the extension is recorded, but selectedImages is not rebuilt until
            // the next filter run.
            if (!update)
                return position;

            filter();

            //re-calculate position
            for (int i = selectedImages.Count-1; i>=0;i--)
            {
                // Because selectedImages is ascending, scanning from the end finds the last shown
                // entry at or before the remembered one. Example: [0,3,5] at position 1 remembers
                // 3; after filtering to [0,2,3,4,5] the scan stops at value 3 and returns 2.
                if (selectedImages[i] <= currentPoserFileIndex)
                    return i;
            }

            // Reached when no shown entry lies at or before the remembered one, including when the
            // view is empty.
            return 0;
        }

        /// <summary>
        /// Same contract as AddExtension.
        /// </summary>
        public int RemoveExtension(string extension, int position, bool update)
        {
            bSortIsValid = false;
            int currentPoserFileIndex;

            if (selectedImages.Count <= 0)
                currentPoserFileIndex = 0;
            else if (position >= selectedImages.Count)
                currentPoserFileIndex = selectedImages[selectedImages.Count - 1];
            else
                currentPoserFileIndex = selectedImages[position];

            if (!extensions.Contains(extension))
                return position;

            extensions.Remove(extension);

            if (!update)
                return position;

            filter();

            //check if poserfile still exists
            for (int i = selectedImages.Count-1; i>=0;i--)
            {
                // If the remembered entry was hidden by the removal, this lands on the nearest
                // shown entry before it.
                if (selectedImages[i] <= currentPoserFileIndex)
                    return i;
            }

            return 0;
        }

        private void filter()
        {
            bSortIsValid = false;
            selectedImages.Clear();

            // With no file indexer set, only the extension decides, and the search text and tags
            // are not applied here.
            for (int i=0;i<imageList.Count;i++)
                if (extensions.Contains(imageList[i].PoserFileExtension) &&
                    (_Fileindex==null || _Fileindex.MatchesFilter(_filter, _bFilterTagsWithSearchstring, _bFilterOnlyTags, _FilterTags, imageList[i])))
                        selectedImages.Add(i);
        }

        public void setFilter(string filter, bool bFilterTagsWithSearchstring, bool bFilterOnlyTags, List<string> FilterTags, ref FileIndexer Fileindex)
        {
            bSortIsValid = false;
            _filter = filter.ToLower();
            _bFilterTagsWithSearchstring = bFilterTagsWithSearchstring;
            _bFilterOnlyTags = bFilterOnlyTags;
            // Keeps the caller's list object, so later changes to that list affect later filter
            // runs.
            _FilterTags = FilterTags;
            _Fileindex = Fileindex;
            this.filter();
        }

        public ContainerImage Selected(int i)
        {
            // i is a display position; the sort cache does not depend on bSort, so switching it
            // needs no invalidation.
            if (bSort)
                return imageList[GetSorted(i)];
            else
                return imageList[selectedImages[i]];
        }

        public int SelectedCount
        {
            get
            {
                return selectedImages.Count;
            }
        }

    }
}
