// Stand-in for the CAD host's document enumerator (not the host's code): the documents open
// when it was made, one after the other.
namespace SolidWorks.Interop.sldworks
{
    using System.Collections.Generic;

    public class EnumDocuments2
    {
        private readonly List<ModelDoc2> documents;
        private int next;

        internal EnumDocuments2(IEnumerable<ModelDoc2> documents) { this.documents = new List<ModelDoc2>(documents); }

        /// <summary>Gives the next document (null at the end); fetched is 1 or 0.</summary>
        public void Next(int count, out ModelDoc2 document, ref int fetched)
        {
            document = next < documents.Count ? documents[next++] : null;
            fetched = document == null ? 0 : 1;
        }

        public void Reset() { next = 0; }
    }
}
