/*
 * Replaces bracketed tag names such as [Gold] in a UILabel's text with hidden placeholder runs,
 * and draws the matching atlas sprite over each run. Setting Text, or Start and OnLocalize, stores
 * the raw text in m_text and calls Apply. Apply writes the parsed text into the label and then
 * rebuilds the sprite geometry. The label's onChange hook reapplies the stored text. One UISprite
 * child per atlas name is created on demand and cached in m_sprites, and its geometry is cleared
 * and refilled on each Apply.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

public class TaggedLabel : MonoBehaviour, INguiObject, ITaggedLabel
{
    /// <summary>
    /// One recognized tag: the bracket text to match, the atlas and sprite to draw, and how many
    /// placeholder characters reserve its width.
    /// </summary>
    private class Tag
    {
        public readonly string Text;
        public readonly string AtlasName;
        public readonly string SpriteName;
        private int m_placeholderCount;

        public Tag(string text, string atlasName, string spriteName, int placeholderCount)
        {
            Text = text;
            AtlasName = atlasName;
            SpriteName = spriteName;
            m_placeholderCount = placeholderCount;
        }

        public string ReplacementText
        {
            get
            {
                // Example: a count of 2 yields [00000000]oo[-], a run of 'o' inside an all-zero
                // NGUI color code whose zero alpha hides the characters while they still take up
                // space.
                return string.Format("[00000000]{0}[-]", new string('o', m_placeholderCount));
            }
        }

        public Replacement GetReplacement(int index)
        {
            // Adding 10 skips the ten-character color prefix, so the range covers just the 'o'
            // run; a tag at output offset 5 with count 2 gives 15 to 17.
            return new Replacement(this, index + 10, index + 10 + m_placeholderCount);
        }
    }

    /// <summary>
    /// Character range in the parsed label text that PrintOverlay covers for one tag occurrence.
    /// </summary>
    private class Replacement
    {
        public Tag Tag;
        public int StartPos;
        public int EndPos;

        public Replacement(Tag tag, int startPos, int endPos)
        {
            Tag = tag;
            this.StartPos = startPos;
            this.EndPos = endPos;
        }
    }

    /// <summary>
    /// Searched by name when an atlas sprite child is first created.
    /// </summary>
    public UIAtlas[] m_atlases;

    private UILabel m_label;
    /// <summary>
    /// Raw text with its tags intact; the label holds only the parsed form.
    /// </summary>
    private string m_text;

    // sprite cache
    private Dictionary<string, UISprite> m_sprites = new Dictionary<string, UISprite>();

    void Awake()
    {
        m_label = GetComponent<UILabel>();

        m_label.onChange = () =>
        {
            // need to update sprite on every change
            if (m_text != null)
            {
                Apply(m_text);
            }
        };

        // Needed so the color code in ReplacementText is interpreted rather than shown literally.
        m_label.supportEncoding = true;
    }

    void Start()
    {
        // Takes the label's text only if nothing set Text earlier, so that assignment isn't
        // overwritten.
        if (m_text == null)
        {
            Text = m_label.text;
        }
    }

    void OnLocalize()
    {
        // Adopts the label's current text as the new raw text on each localization message.
        Text = m_label.text;
    }

    /// <summary>
    /// Matching is exact and case-sensitive on the bracket contents, and the first equal entry
    /// wins. VIP reserves three placeholder characters; the others reserve two.
    /// </summary>
    private static readonly Tag[] s_tags = new Tag[] 
    {
    	new Tag("Diamond", "Main1", "Diamond", 2),
		new Tag("Gold", "Main1", "Gold", 2),
		new Tag("Pumpkin", "Main1", "YellowPumpkin", 2),
		new Tag("ArenaMask", "Main1", "ArenaMask", 2),
		new Tag("BaronMedal", "Main1", "Currency_BaronMedal", 2),
		new Tag("Star", "Main1", "CardStarLevel_0", 2),
		new Tag("Energy", "Main1", "Energy", 2),
        new Tag("VIP", "Main1", "VIP", 3),
        new Tag("NormalRuneMaterial", "Main1", "NormalRuneMaterial", 2),
        new Tag("QuintessenceRuneMaterial", "Main1", "QuintessenceRuneMaterial", 2),

        new Tag("BadgeOfHonor", "Main1", "BadgeOfHonor", 2),
        new Tag("ContributionPoint", "Main1", "ContributionPoint", 2)
    };

    /// <summary>
    /// Parsing must come first because the replacement ranges index into the text just assigned to
    /// the label.
    /// </summary>
    private void Apply(string text)
    {
        List<Replacement> replacements = new List<Replacement>();
        m_label.text = ParseText(text, replacements);

        UpdateTagSprites(replacements);
    }

    private string ParseText(string text, ICollection<Replacement> replacements)
    {
        StringBuilder parsed = new StringBuilder();

        // cur advances by one for ordinary characters, or past the closing bracket for a
        // recognized tag.
        for (int cur = 0; cur < text.Length; )
        {
            if (text[cur] == '[')
            {
                int nextBracketIndex = text.IndexOf(']', cur + 1);

                if (nextBracketIndex != -1)
                {
                    string tagText = text.Substring(cur + 1, nextBracketIndex - (cur + 1));
                    // Unmatched brackets and unknown names, including codes like [-], fall through
                    // and are copied unchanged. Example: 'Cost [Gold] 5' becomes 'Cost
                    // [00000000]oo[-] 5' with one range, 15 to 17.
                    Tag tag = s_tags.FirstOrDefault(t => t.Text == tagText);

                    if (tag != null)
                    {
                        // Recorded before appending, because parsed.Length is the tag's start
                        // offset in the output.
                        replacements.Add(tag.GetReplacement(parsed.Length));
                        parsed.Append(tag.ReplacementText);

                        cur = nextBracketIndex + 1;
                        continue;
                    }
                }
            }

            parsed.Append(text[cur]);
            ++cur;
        }

        return parsed.ToString();
    }

    private void UpdateTagSprites(IEnumerable<Replacement> replacements)
    {
        // Clearing every cached sprite first stops tags that were removed from the text from still
        // being drawn.
        foreach (var s in m_sprites)
        {
            s.Value.geometry.Clear();
        }

        var geom = new UIGeometry();

        foreach (Replacement r in replacements)
        {
            UISprite spriteWidget = GetTagSprite(r.Tag.AtlasName);

            UIAtlas atlas = spriteWidget.atlas;

            // A sprite whose atlas wasn't found logs this warning on every Apply and draws
            // nothing.
            if (atlas == null)
            {
                Debug.LogWarning(string.Format("Atlas '{0}' doesn't exist", r.Tag.AtlasName));
                continue;
            }

            UISpriteData spriteData = atlas.GetSprite(r.Tag.SpriteName);

            if (spriteData == null)
            {
                // Unknown sprite names are skipped without a warning.
                continue;
            }

            Texture texture = atlas.spriteMaterial.mainTexture;
            // Converts the sprite's pixel rectangle in the atlas into normalized texture
            // coordinates.
            Rect texCoord = NGUIMath.ConvertToTexCoords(new Rect(spriteData.x, spriteData.y, spriteData.width, spriteData.height), texture.width, texture.height);
            // Fills geom with white quads over the characters StartPos to EndPos in the label's
            // layout, using the sprite's texture coordinates.
            m_label.PrintOverlay(r.StartPos, r.EndPos, geom, Color.white, texCoord);

            if (geom.hasVertices)
            {
                for (int i = 0; i < geom.verts.size; ++i)
                {
                    spriteWidget.geometry.verts.Add(geom.verts[i]);
                    spriteWidget.geometry.uvs.Add(geom.uvs[i]);
                    spriteWidget.geometry.cols.Add(geom.cols[i]);
                }
            }

            // Marks the widget dirty so NGUI rebuilds it with the copied vertices.
            spriteWidget.MarkAsChanged();
        }
    }

    /// <summary>
    /// Creates a child UISprite under the label for an atlas on first use, with the label's pivot
    /// and anchored to it so the overlay vertices line up. Turning off fillGeometry stops it from
    /// generating its own quad, leaving only the vertices UpdateTagSprites adds.
    /// </summary>
    private UISprite GetTagSprite(string atlasName)
    {
        UISprite sprite;

        if (m_sprites.TryGetValue(atlasName, out sprite))
        {
            return sprite;
        }

        sprite = NGUITools.AddWidget<UISprite>(m_label.cachedGameObject);

        UIAtlas atlas = m_atlases.FirstOrDefault(a => a.name == atlasName);

        if (atlas == null)
        {
            Debug.LogWarning(string.Format("Atlas '{0}' doesn't exist", atlasName));
        }

        sprite.name = atlasName;
        sprite.fillGeometry = false;
        sprite.pivot = m_label.pivot;
        sprite.SetAnchor(m_label.transform);
        sprite.atlas = atlas;
        sprite.spriteName = string.Empty;

        // Cached even when the atlas is missing, so the creation warning appears only once.
        m_sprites.Add(atlasName, sprite);
        return sprite;
    }

    public string Text
    {
        get
        {
            return m_text;
        }

        set
        {
            // Assigning identical text is ignored, so Apply runs only on real changes.
            if (m_text != value)
            {
                m_text = value;
                Apply(value);
            }
        }
    }

    Transform INguiObject.transform { get { return transform; } }
    GameObject INguiObject.gameObject { get { return gameObject; } }
    bool INguiObject.enabled { get { return enabled; } set { enabled = value; } }
    Collider INguiObject.collider { get { return collider; } }
    Component INguiObject.GetComponent(string type) { return GetComponent(type); }
}
