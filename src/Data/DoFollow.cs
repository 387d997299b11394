/*
 * Two shared instances, Yes and No, stand for a link's follow state. Strings and bools convert to
 * one of them implicitly, so callers can compare by reference and print the label through
 * ToString.
 */
using System;

namespace RensaFen.Data
{
    public class DoFollow
    {
        private readonly string _description;

        /// <summary>
        /// The constructor is private, so Yes and No are the only instances that can exist.
        /// </summary>
        private DoFollow(string description)
        {            
            _description = description;
        }

        public static readonly DoFollow Yes = new DoFollow("Yes");
        public static readonly DoFollow No = new DoFollow("No"); 

        /// <summary>
        /// Only "Yes" matches, ignoring case; "no", "" or any other text gives No. The string must
        /// not be null, because Equals is called on it.
        /// </summary>
        public static implicit operator DoFollow(string description)
        {
            return description.Equals("Yes", StringComparison.OrdinalIgnoreCase) ? Yes : No;
        }

        public static implicit operator DoFollow(bool doFollow)
        {
            return doFollow ? Yes : No;
        }

        public override string ToString()
        {
            return _description;
        }
    }
}
