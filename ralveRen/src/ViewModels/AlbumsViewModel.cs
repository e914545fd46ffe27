/*
 * Holds an image list and the 1-based position of the opened image for a viewer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ralveRen.ViewModels
{
    public class AlbumsViewModel : BaseViewModel
    {
        public int index = 0;
        public int Index
        {
            get => index;
            set => SetProperty(ref index, value);
        }

        public string Current { get; set; }

        public List<string> Album { get; set; }

        public AlbumsViewModel(string link, List<string> album)
        {
            Current = link;
            // For five links where the third starts with link, Index becomes 3 and Title "3/5";
            // with no match, Index is 0.
            Index = album.FindIndex(s => s.StartsWith(link)) + 1;
            Title = Index.ToString() + "/" + album.Count().ToString();
            Album = album;
        }
    }
}
