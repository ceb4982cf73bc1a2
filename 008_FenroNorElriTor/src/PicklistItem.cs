/*
 * Holds picklist entries as value and description pairs and can return their values in
 * numeric-aware order. The collection carries an AcceptNewValues flag and sorts a copy of the
 * values, leaving the item order itself untouched.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace FenroNor.ElriTor
{
  public class PicklistItemCollection : Collection<PicklistItem>
  {
    private bool m_acceptNewValues = false;

    public bool AcceptNewValues
    {
      get { return m_acceptNewValues; }
      set { m_acceptNewValues = value; }
    }

    /// <summary>
    /// The list is sorted using PicklistValueComparer.
    /// </summary>
    public List<string> GetSortedValues()
    {
      var newList = new List<string>();
      foreach (var item in this)
      {
        // Null values, possible through the Value setter, become empty strings so every list entry
        // is non-null.
        newList.Add(item.Value ?? string.Empty);
      }
      // Values with digits compare by mm or inch amount, e.g. 1/2" (0.5) before 2 (2.0); the rest
      // compare as text.
      newList.Sort(new PicklistValueComparer());
      return newList;
    }
  }

  public class PicklistItem
  {
    private string m_value;
    private string m_description;

    public PicklistItem(string value, string description)
    {
      if (string.IsNullOrEmpty(value))
      {
        throw new ArgumentException("value");
      }

      this.m_value = value;
      this.m_description = description;
    }

    public override string ToString()
    {
      if (string.IsNullOrEmpty(this.m_description))
        return this.m_value;
      return this.m_value.ToString() + " - " + this.m_description;
    }

    public string Description
    {
      get { return this.m_description; }
      set { this.m_description = value; }
    }

    public string Value
    {
      get { return this.m_value; }
      set { this.m_value = value; }
    }
  }
}
