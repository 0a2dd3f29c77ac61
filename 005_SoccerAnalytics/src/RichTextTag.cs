/*
 * Wraps a string in Unity rich text markup built from a list of tag descriptions. Each static
 * factory creates one description. AddRichTextTags opens the tags in the given order and closes
 * them in reverse, so the result nests correctly.
 */
using UnityEngine;

public class RichTextTag
{
    public enum TagTypes
    {
        Bold,
        Italic,
        Size,
        TextColor
    }

    public TagTypes TagType;

    // Size Tag
    public int TextSize;

    // Text Color tag
    public string ColorHex;

    /////////////////////////////////////////////

    public RichTextTag()
    {

    }

    /////////////////////////////////////////////

    public static string AddRichTextTags(string strText, params RichTextTag[] aTags)
    {
        // With no tags, both header and footer stay empty and the text comes back unchanged.
        string strResult = strText;
        string strHeaderTags = string.Empty;
        string strFooterTags = string.Empty;

        int iTagCount = aTags.Length;

        for (int i = 0; i < iTagCount; i++)
        {
            RichTextTag kTag = aTags[i];

            if (kTag.TagType == TagTypes.Bold)
            {
                strHeaderTags += "<b>";
                // Prepending each closing tag makes the closes run in reverse order: Bold then
                // Size(20) on Hi gives <b><size=20>Hi</size></b>.
                strFooterTags = "</b>" + strFooterTags;
                continue;
            }

            if (kTag.TagType == TagTypes.Italic)
            {
                strHeaderTags += "<i>";
                strFooterTags = "</i>" + strFooterTags;
                continue;
            }

            if (kTag.TagType == TagTypes.Size)
            {
                strHeaderTags += "<size=" + kTag.TextSize + ">";
                strFooterTags = "</size>" + strFooterTags;
                continue;
            }

            if (kTag.TagType == TagTypes.TextColor)
            {
                strHeaderTags += "<color=#" + kTag.ColorHex + ">";
                strFooterTags = "</color>" + strFooterTags;
                continue;
            }
        }

        strResult = strHeaderTags + strResult + strFooterTags;

        return strResult;
    }

    /////////////////////////////////////////////

    public static RichTextTag Bold()
    {
        var tag = new RichTextTag();
        tag.TagType = TagTypes.Bold;
        return tag;
    }

    public static RichTextTag Italic()
    {
        var tag = new RichTextTag();
        tag.TagType = TagTypes.Italic;
        return tag;
    }

    public static RichTextTag Size(int iSize)
    {
        var tag = new RichTextTag();
        tag.TagType = TagTypes.Size;
        tag.TextSize = iSize;
        return tag;
    }
    public static RichTextTag Color(Color kColor)
    {
        var tag = new RichTextTag();
        tag.TagType = TagTypes.TextColor;
        // The hex string is fixed when the tag is made, so later changes to the caller's colour do
        // not affect it.
        tag.ColorHex = colorToHex(kColor);

        return tag;
    }

    public static string colorToHex(Color32 color)
    {
        // The Color converts to Color32, and each channel from 0 to 255 becomes two uppercase hex
        // digits while alpha is dropped, so (255, 128, 0) becomes FF8000.
        string hex = color.r.ToString("X2") + color.g.ToString("X2") + color.b.ToString("X2");
        return hex;
    }

}
