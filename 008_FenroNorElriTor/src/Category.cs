/*
 * Names one category; DisplayName falls back to Name when no display name is given, so "Pipe" with
 * an empty display name shows "Pipe".
 */
namespace FenroNor.ElriTor
{
    public class Category
    {
        private readonly string m_name;

        private readonly string m_displayName;

        public Category(string name, string displayName)
        {
            this.m_name = name;
            this.m_displayName = displayName;
        }

        public string Name => this.m_name;

        public string DisplayName => !string.IsNullOrEmpty(m_displayName) ? m_displayName : m_name;
    }
}
