using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FenroNor.UIElements
{
    /// <summary>
    /// Define as opções de ordenação para um nó da árvore
    /// </summary>
    public class NodeSorter : IComparer
    {
        /// <summary>
        /// Ordena pasta no topo da lista
        /// </summary>
        public bool SortFolderFirst
        {
            get { return m_isSortFolderFirst; }
            set { m_isSortFolderFirst = value; }
        }

        /// <summary>
        /// Ordenação do texto de forma Natural
        /// </summary>
        public bool SortNatural
        {
            get { return m_isSortNatural; }
            set { m_isSortNatural = value; }
        }

        /// <summary>
        /// Ordenação por ordem descendente
        /// </summary>
        public bool SortDescending
        {
            get { return m_isSortDescending; }
            set { m_isSortDescending = value; }
        }

        /// <summary>
        /// Ordenação texto sem considerar diferença de caixa
        /// </summary>
        public bool SortIgnoreCase
        {
            get { return m_isSortIgnoreCase; }
            set { m_isSortIgnoreCase = value; }
        }

        /// <summary>Dictionary to store precalculated strings for the Natural sorter</summary>
        Dictionary<string, string[]> table = new Dictionary<string, string[]>();

        /// <summary>
        /// The table above caches split parts per compared string, upper-cased when ignoring case;
        /// it grows with each distinct text and is emptied only by Dispose.
        /// </summary>
        private bool m_isSortFolderFirst = true;
        private bool m_isSortNatural = true;
        /// <summary>
        /// Default order is descending.
        /// </summary>
        private bool m_isSortDescending = true;
        private bool m_isSortIgnoreCase = true;

        public NodeSorter(bool isFolderFirst, bool isSortNatural, bool isAscending, bool ignoreCase)
        {
            m_isSortFolderFirst = isFolderFirst;
            m_isSortNatural = isSortNatural;
            m_isSortDescending = !isAscending;
            m_isSortIgnoreCase = ignoreCase;
        }

        /// <summary>
        /// Method that compares two tree nodes to decide which one should be placed before the other
        /// </summary>
        public int Compare(object firstObject, object secondObject)
        {
            // Both arguments must be TreeNode; anything else becomes null and the Text access
            // throws.
            TreeNode firstNode = firstObject as TreeNode;
            TreeNode secondNode = secondObject as TreeNode;
            string firstString;
            string secondString;
            int result;

            // Folder order comes before any text order and ignores SortDescending, so folders stay
            // on top in both directions.
            if(m_isSortFolderFirst)
            {
                result = FolderCompare(firstNode, secondNode);
                if(result != 0)
                {
                    return result;
                }
            }

            // Upper-casing uses the current culture, as does CompareTo below.
            firstString = m_isSortIgnoreCase ? firstNode.Text.ToUpper() : firstNode.Text;
            secondString = m_isSortIgnoreCase ? secondNode.Text.ToUpper() : secondNode.Text;

            if(m_isSortNatural)
            {
                return SortNaturalCompare(firstString, secondString);
            }
            else
            {
                // Culture-aware comparison, not ordinal.
                int compareResult = firstString.CompareTo(secondString);
                if(m_isSortDescending)
                {
                    return -compareResult;
                }
                return compareResult;
            }

        }

        /// <summary>Compara dois nós pelo tipo (pasta ou arquivo) retornando um comparativo</summary>
        /// <param name="firstNode">Primeiro nó</param>
        /// <param name="secondNode">Segundo nó</param>
        /// <returns></returns>
        private int FolderCompare(TreeNode firstNode, TreeNode secondNode)
        {
            // Nodes whose Tag is not an ExplorerTagObject count as untyped: an untyped node sorts
            // after a folder and before a file. Same type or two untyped nodes return 0, leaving
            // the text to decide.
            var explorerTagObject1 = firstNode.Tag as ExplorerTagObject;
            var explorerTagObject2 = secondNode.Tag as ExplorerTagObject;

            if(explorerTagObject1 is not null && explorerTagObject2 is not null)
            {
                if(explorerTagObject1.ExplorerType == TreeNodeExplorerType.Document && explorerTagObject2.ExplorerType == TreeNodeExplorerType.Folder)
                {
                    return 1;
                }
                else if(explorerTagObject1.ExplorerType == TreeNodeExplorerType.Folder && explorerTagObject2.ExplorerType == TreeNodeExplorerType.Document)
                {
                    return -1;
                }
            }
            else if(explorerTagObject1 is null && explorerTagObject2 is not null)
            {
                if(explorerTagObject2.ExplorerType == TreeNodeExplorerType.Folder)
                {
                    return 1;
                }
                else if(explorerTagObject2.ExplorerType == TreeNodeExplorerType.Document)
                {
                    return -1;
                }
            }
            else if(explorerTagObject1 is not null && explorerTagObject2 is null)
            {
                if(explorerTagObject1.ExplorerType == TreeNodeExplorerType.Folder)
                {
                    return -1;
                }
                else if(explorerTagObject1.ExplorerType == TreeNodeExplorerType.Document)
                {
                    return 1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Compara duas strings e retorna um valor comparativo
        /// </summary>
        /// <param name="firstString">primeiro nó</param>
        /// <param name="secondString">segundo nó</param>
        /// <returns></returns>
        private int SortNaturalCompare(string firstString, string secondString)
        {

            // If string are equal no point processing so return 0
            if(firstString == secondString)
            {
                return 0;
            }

            // Spaces are removed and digit runs split out, the capture group keeping them as
            // parts. Example: "ITEM10" gives ["ITEM", "10", ""] and "ITEM2" gives ["ITEM", "2",
            // ""]; 2 < 10 puts ITEM2 first when ascending. The cache key is the string before
            // spaces are removed.
            string[] X;
            // Do we have processed the firstString already?
            if(!table.TryGetValue(firstString, out X))
            {
                X = Regex.Split(firstString.Replace(" ", ""), "([0-9]+)");
                table.Add(firstString, X);
            }

            string[] Y;
            // Do we have processed the secondString already?
            if(!table.TryGetValue(secondString, out Y))
            {
                Y = Regex.Split(secondString.Replace(" ", ""), "([0-9]+)");
                table.Add(secondString, Y);
            }

            int returnVal;

            // The first differing part decides, numerically when both parse as Int32.
            for(int i = 0; i < X.Length && i < Y.Length; i++)
            {
                if(X[i] != Y[i])
                {
                    returnVal = SortNaturalComparePart(X[i], Y[i]);
                    if(m_isSortDescending)
                    {
                        return -returnVal;
                    }
                    else
                    {
                        return returnVal;
                    }
                }
            }

            // All shared parts are equal, so the string with more parts sorts first. Example: "A1"
            // splits into three parts and "A" into one, so "A1" comes before "A" when ascending.
            // Strings differing only in spaces give 0.
            if(Y.Length > X.Length)
            {
                returnVal = 1;
            }
            else if(X.Length > Y.Length)
            {
                returnVal = -1;
            }
            else
            {
                returnVal = 0;
            }

            if(m_isSortDescending)
            {
                return -returnVal;
            }
            else
            {
                return returnVal;
            }
        }

        /// <summary>
        /// Método para ordenar Strings Naturalmente.
        /// Compara as partes numericamente se ambas forem números,
        ///  caso contrário retorna a comparação do texto.
        /// </summary>
        /// <param name="firstString">Primeira String</param>
        /// <param name="secondString">Segunda String</param>
        /// <returns>inteiro que indica sentido da ordenação</returns>
        private static int SortNaturalComparePart(string firstString, string secondString)
        {
            // A digit run beyond Int32 range fails to parse and compares as text, as does a number
            // against text. Example: "3000000000" against "9" compares as text.
            int returnVal;

            // Nested IF, if we cant convert part to int, just comparre strings
            if(Int32.TryParse(firstString, out int firstStringInt))
            {
                if(Int32.TryParse(secondString, out int secondStringInt) == false)
                {
                    return firstString.CompareTo(secondString);
                }
                returnVal = firstStringInt.CompareTo(secondStringInt);
            }
            else
            {
                returnVal = firstString.CompareTo(secondString);
            }

            return returnVal;
        }

        public void Dispose()
        {
            // After this the cache is null, so natural sorting with this instance would throw.
            table.Clear();
            table = null;
        }
    }
}
