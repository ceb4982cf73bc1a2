/*
 * Read-only description of an acquisition rule: its name, target class and column, flags and
 * operator.
 */
namespace FenroNor.ElriTor
{
    using FenroNor.ElriTor.RuleOperator;

    public interface IAcquisitionRule
    {
        string Name { get; }
        string ClassName { get; }
        string ColumnName { get; }
        bool InitializeOnly { get; }
        bool NotOverridable { get; }
        Operator Operator { get; }
    }
}
