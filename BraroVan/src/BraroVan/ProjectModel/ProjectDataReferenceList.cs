/*
 * Keeps a list of ProjectDataReference objects keyed by their ReferenceID string. ContainsRefId
 * and GetRefIdDataSource scan the list in order and stop at the first match. Removal calls each
 * matching reference's own Remove(). Clean and Remove then clear the list, and Remove also drops
 * it, which is why every method first checks the list for null.
 */
using System;

namespace BraroVan.ProjectModel
{
    public class ProjectDataReferenceList
    {
        /// <summary>
        /// Null only after Remove(); set once in the constructor otherwise.
        /// </summary>
        private System.Collections.Generic.List<ProjectDataReference> _referenceList;

        public ProjectDataReferenceList()
        {
            _referenceList = new System.Collections.Generic.List<ProjectDataReference>();
        }

        #region References mngmt -----------------------------------------------------

        public bool ContainsRefId(string refid)
        {
            if (_referenceList != null)
            {
                foreach (ProjectDataReference pdr in _referenceList)
                {
                    // String == compares ordinal and case-sensitive, so "abc" and "ABC" are
                    // different IDs.
                    if (pdr.ReferenceID == refid)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the DataSource of the first match. Null means no match or a removed list, but
        /// also a match whose DataSource is null, so use ContainsRefId to tell these apart.
        /// </summary>
        public IProjectData GetRefIdDataSource(string refid)
        {
            if (_referenceList != null)
            {
                foreach (ProjectDataReference pdr in _referenceList)
                {
                    if (pdr.ReferenceID == refid)
                    {
                        return pdr.DataSource;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Iterates over a copy, which suggests pdr.Remove() changes this list through
        /// RemoveReference; a direct foreach over that list would then throw.
        /// </summary>
        public void RemoveRefId(string refid)
        {
            if (_referenceList != null && _referenceList.Count > 0)
            {
                ProjectDataReference[] list = new ProjectDataReference[_referenceList.Count];
                _referenceList.CopyTo(list, 0);
                // Does not stop at the first hit; every entry with this ID gets Remove() called.
                foreach (ProjectDataReference pdr in list)
                {
                    if (pdr.ReferenceID == refid)
                    {
                        pdr.Remove();
                    }
                }
            }
        }

        /// <summary>
        /// Null and duplicate references are ignored; after Remove() nothing is added.
        /// </summary>
        public void AddReference(ProjectDataReference reference)
        {
            if (reference != null)
            {
                // Contains uses the reference type's Equals, so duplicates are judged by that.
                if (_referenceList != null && !_referenceList.Contains(reference))
                {
                    _referenceList.Add(reference);
                }
            }
        }

        public void RemoveReference(ProjectDataReference reference)
        {
            if (_referenceList != null)
            {
                // List.Remove drops only the first equal entry; AddReference keeps entries unique,
                // so one is all there is.
                if(reference != null) _referenceList.Remove(reference);
            }
        }

        /// <summary>
        /// Unlike Remove(), this keeps the list, so the object can be used again.
        /// </summary>
        public void Clean()
        {
            if (_referenceList != null)
            {
                foreach (ProjectDataReference pdr in _referenceList.ToArray())
                {
                    pdr.Remove();
                }
                // Clearing after the loop empties the list even if some pdr.Remove() did not take
                // itself out.
                _referenceList.Clear();
            }
        }

        /// <summary>
        /// After this, every method does nothing or reports not found.
        /// </summary>
        public void Remove()
        {
            if (_referenceList != null)
            {
                foreach (ProjectDataReference pdr in _referenceList.ToArray())
                {
                    pdr.Remove();
                }
                _referenceList.Clear();
                _referenceList = null;
            }
        }

        #endregion
    }
}
