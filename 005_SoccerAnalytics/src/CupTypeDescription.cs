/*
 * Describes a cup type by name, its variants and its asset bundle package name. ToString renders
 * the name followed by the variants joined with ", " through ListExtensions.Log.
 */
using System.Collections.Generic;
using System.Text;

public class CupTypeDescription
{
    public string name;
    public List<Variant> variants;
    public string assetBundlePackageName;

    public CupTypeDescription()
    {
    }

    public override string ToString()
    {
        var sb = new StringBuilder();

        sb.Append(this.name);

        sb.Append(", Variants: ");
        sb.Append(ListExtensions.Log(this.variants, ", "));

        return sb.ToString();
    }

    /// <summary>
    /// A variant prints as its bare name, and that is what the joined list in the outer ToString
    /// shows.
    /// </summary>
    public class Variant
    {
        public string name;

        public Variant(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return this.name;
        }
    }
}
