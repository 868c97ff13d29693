/*
 * Colours HTML in a RichTextBox whenever Text is set: tags blue, attribute names red, attribute
 * values purple, and comments green. Reading Text returns only the characters, without the
 * colouring.
 */
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace HtmlEditor
{
    /// <summary>
    /// The source view: a RichTextBox that colours the markup of the HTML it is given. Text
    /// reads back the plain HTML.
    /// </summary>
    public class Htmlhighlight : RichTextBox
    {
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                string text = base.Text;
                foreach (Match tag in Regex.Matches(text, "<[^>]*>"))
                {
                    Colour(tag.Index, tag.Length, Color.Blue);
                    foreach (Match attr in Regex.Matches(tag.Value, @"([\w:-]+)\s*=\s*(""[^""]*""|'[^']*'|[^\s>]+)"))
                    {
                        // The group offsets are relative to the tag's own text, so tag.Index is
                        // added. For example, with the tag at 10 and the attribute name at 3
                        // inside it, colouring starts at 13.
                        Colour(tag.Index + attr.Groups[1].Index, attr.Groups[1].Length, Color.Red);
                        Colour(tag.Index + attr.Groups[2].Index, attr.Groups[2].Length, Color.Purple);
                    }
                }
                // Comments are coloured after tags, so green overrides the blue, red and purple
                // already applied to tag-like text inside a comment.
                foreach (Match comment in Regex.Matches(text, "<!--.*?-->", RegexOptions.Singleline))
                    Colour(comment.Index, comment.Length, Color.Green);
                Select(0, 0);
            }
        }

        private void Colour(int start, int length, Color color)
        {
            Select(start, length);
            SelectionColor = color;
        }
    }
}
