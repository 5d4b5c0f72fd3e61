/*
 * Handles a file's Tags text as a list split on ASCII and full-width commas. Every function
 * returns a new array and leaves its input unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Picroom.IO
{
    public static class TagUtils
    {
        public static string[] SplitTags(string s)
        {
            List<string> tags = new List<string>();
            foreach (string tag in s.Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string _tag = tag.Trim();
                // Trimming removes surrounding spaces, and entries that are blank after trimming
                // are dropped.
                if (_tag.Length > 0) tags.Add(_tag);
            }
            return tags.ToArray();
        }

        public static string[] JoinTag(string[] tags, string tag)
        {
            List<string> _tags = new List<string>(tags);
            // Contains is ordinal and case-sensitive, so "Cat" and "cat" stay separate tags.
            if (!_tags.Contains(tag)) _tags.Add(tag);
            return _tags.ToArray();
        }

        public static string[] DeleteTag(string[] tags, string tag)
        {
            List<string> _tags = new List<string>(tags);
            if (_tags.Contains(tag)) _tags.Remove(tag);
            return _tags.ToArray();
        }
    }
}
