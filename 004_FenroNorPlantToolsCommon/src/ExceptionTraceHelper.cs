/*
 * Formats an exception and its chain of inner exceptions as text. ToString walks the chain, writes
 * each level through AppendException and caches the result. The static GetExceptionMessages joins
 * only the messages, down to a given depth.
 */
using System;
using System.Text;

namespace FenroNor.PlantToolsCommon {

    public class ExceptionTraceHelper {

        private Exception _exception;
        /// <summary>
        /// Filled by the first ToString call; later calls return it unchanged.
        /// </summary>
        private string _exceptionDetail;
        /// <summary>
        /// Set only by the constructor that takes a depth; when set, ToString does not append the
        /// "Maximum depth reached" note.
        /// </summary>
        private readonly bool _userChoosedDepth;
        private const int MaxInnerExceptionDepth = 100;
        private readonly int _currentMaxInnerExceptionDepth = MaxInnerExceptionDepth;

        public ExceptionTraceHelper(Exception exception) {
            _exception = exception;
        }

        public ExceptionTraceHelper(Exception exception, int maxInnerExceptionDepth) {
            _userChoosedDepth = true;
            _exception = exception;
            _currentMaxInnerExceptionDepth = maxInnerExceptionDepth;
        }

        public string GetMainExceptionMessage() {
            if (string.IsNullOrEmpty(_exception.Message)) {
                return "<Empty>";
            }
            return _exception.Message;
        }

        public override string ToString() {
            if (_exceptionDetail != null) {
                return _exceptionDetail;
            }
            int currentLevel = 0;
            StringBuilder sb = new StringBuilder();
            var ex = _exception;
            // Writes at most _currentMaxInnerExceptionDepth levels and at least one. With the
            // default of 100, that is the outer exception plus 99 inner ones; a depth of 0 or 1
            // still writes the outer exception.
            while (ex != null) {
                if (currentLevel > 0) {
                    sb.AppendLine();
                    sb.AppendLine();
                    sb.AppendLine("Inner exception:");
                }
                AppendException(ex, sb);

                // Catches only an exception that is its own inner exception; a longer cycle is
                // ended by the depth limit.
                if (ex == ex.InnerException) {
                    sb.AppendLine();
                    sb.Append("Circular reference found. Exception trace aborted.");
                    break;
                } else {
                    ex = ex.InnerException;
                    currentLevel++;
                    if (currentLevel >= _currentMaxInnerExceptionDepth) {
                        if (!_userChoosedDepth) {
                            sb.AppendLine();
                            sb.AppendLine();
                            sb.Append("Maximum depth reached. Exception trace aborted.");
                        }
                        ex = null;
                    }
                }
            }
            _exceptionDetail = sb.ToString();
            return _exceptionDetail;
        }

        /// <summary>
        /// Example: for chain A→B→C with separator " | " and depth 2, the result is "A | B". With
        /// skipHeader, A still uses one depth step, so the result is "B". No separator comes before
        /// B, because firstUsed stays false until a message is written.
        /// </summary>
        public static string GetExceptionMessages(Exception exception, string separator, int depth, bool skipHeader = false) {
            StringBuilder sb = new StringBuilder();
            var ex = exception;
            int currentDepth = 0;
            bool firstUsed = false;
            while (currentDepth < depth && ex != null) {
                if (firstUsed) {
                    sb.Append(separator);
                }
                if (!skipHeader) {
                    sb.Append(ex.Message);
                    firstUsed = true;
                }
                currentDepth++;
                ex = ex.InnerException;
                skipHeader = false;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Ends without a newline, so ToString adds the line breaks before the next level.
        /// </summary>
        private static void AppendException(Exception ex, StringBuilder sb) {
            sb.Append("Type: ");
            sb.Append(ex.GetType().ToString());
            sb.AppendLine();

            sb.Append("Message: ");
            if (string.IsNullOrEmpty(ex.Message)) {
                sb.Append("<Empty>");
            } else {
                sb.Append(ex.Message);
            }
            sb.AppendLine();

            sb.Append("Stack trace: ");
            if (string.IsNullOrEmpty(ex.StackTrace)) {
                sb.Append("<Empty>");
            } else {
                sb.AppendLine();
                sb.Append(ex.StackTrace);
            }
        }
    }
}
