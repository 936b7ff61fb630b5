// Stand-in for NGUI's UILabel: a plain monospaced layout in which each printed character is
// fontSize wide and '\n' starts a line. With supportEncoding, colour codes print nothing.
using System;
using System.Linq;
using UnityEngine;

public class UILabel : UIWidget
{
    public string text = string.Empty;
    public bool supportEncoding;
    public int fontSize = 16;

    /// <summary>
    /// Clears geom, then adds one quad over the characters printed from start up to end.
    /// </summary>
    public void PrintOverlay(int start, int end, UIGeometry geom, Color color, Rect texCoord)
    {
        geom.Clear();
        Vector4 d = drawingDimensions;
        int column = 0;
        int line = 0;
        float left = float.MaxValue;
        float right = float.MinValue;
        float top = 0f;

        for (int i = 0; i < text.Length && i < end; )
        {
            int code = supportEncoding ? CodeLength(i) : 0;

            if (code > 0)
            {
                i += code;
                continue;
            }

            if (text[i] == '\n')
            {
                column = 0;
                ++line;
            }
            else
            {
                if (i >= start)
                {
                    left = Math.Min(left, d.x + column * fontSize);
                    right = Math.Max(right, d.x + (column + 1) * fontSize);
                    top = d.w - line * fontSize;
                }

                ++column;
            }

            ++i;
        }

        if (left > right)
        {
            return;
        }

        float bottom = top - fontSize;
        geom.verts.Add(new Vector3(left, bottom));
        geom.verts.Add(new Vector3(left, top));
        geom.verts.Add(new Vector3(right, top));
        geom.verts.Add(new Vector3(right, bottom));
        float u = texCoord.x + texCoord.width;
        float v = texCoord.y + texCoord.height;
        geom.uvs.Add(new Vector2(texCoord.x, texCoord.y));
        geom.uvs.Add(new Vector2(texCoord.x, v));
        geom.uvs.Add(new Vector2(u, v));
        geom.uvs.Add(new Vector2(u, texCoord.y));

        for (int i = 0; i < 4; ++i)
        {
            geom.cols.Add(color);
        }
    }

    /// <summary>
    /// The length of the colour code ([-], [rrggbb] or [rrggbbaa]) at index i, or 0.
    /// </summary>
    private int CodeLength(int i)
    {
        int close = text[i] == '[' ? text.IndexOf(']', i) : -1;

        if (close == -1)
        {
            return 0;
        }

        string code = text.Substring(i + 1, close - i - 1);
        bool colour = code == "-" || ((code.Length == 6 || code.Length == 8) && code.All(Uri.IsHexDigit));
        return colour ? close - i + 1 : 0;
    }
}
