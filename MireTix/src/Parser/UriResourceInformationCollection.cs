/*
 * Adds duplicate-free insertion to a list of UriResourceInformation, and a null-tolerant check of
 * which element a link came from.
 */
using System;
using System.Collections.Generic;

namespace MireTix.Parser
{
    public class UriResourceInformationCollection : List<UriResourceInformation>
    {
        /// <summary>
        /// Adds the item to the collection
        /// </summary>
        /// <param name="item"></param>
        public void AddDistinct(UriResourceInformation item)
        {
            // Contains relies on UriResourceInformation equality, so duplicates are decided by
            // that type's Equals, and the check scans the whole list on each call.
            if (!Contains(item))
            {
                Add(item);
            }
        }
    }

    internal static class UriResourceInformationExtensions
    {
        public static bool IsElementType(this UriResourceInformation info, string elementType)
        {
            // A null link, a missing LinkElement or an empty type gives false. Meta refresh links,
            // which carry no element name, therefore never match.
            if (info == null || String.IsNullOrEmpty(info.LinkElement) || String.IsNullOrEmpty(elementType))
            {
                return false;
            }

            return info.LinkElement.Equals(elementType, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
