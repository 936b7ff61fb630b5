/*
 * Exercises NGUI-side behaviour: how TaggedLabel turns bracketed sprite names into atlas icons,
 * when it reparses, how FixedLogicAdapter handles localization and hit data, and the geometry of
 * UIColoredWidget and the rotation tweens. The helpers build an atlas with one sprite and a
 * UILabel carrying a TaggedLabel, then find the icon sprite that the label spawns under its own
 * transform. Scene objects, the FixedLogicAdapter.Instance singleton and the static
 * UICamera.lastHit are shared across tests.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class NguiTests
{
    private static UIAtlas NewAtlas()
    {
        // The GameObject name matters: Icons looks up the child sprite by this name, and the
        // missing-atlas message quotes it.
        var atlas = new GameObject("Main1").AddComponent<UIAtlas>();
        atlas.spriteMaterial = new Material(null);
        atlas.spriteMaterial.mainTexture = new Texture2D(256, 256);
        // "Gold" is the only tag name the atlas can resolve; with y left at 0, the sprite's
        // texture rectangle gives u 64/256=0.25 to 96/256=0.375 and v 1-32/256=0.875 to 1.
        atlas.spriteList.Add(new UISpriteData { name = "Gold", x = 64, width = 32, height = 32 });
        return atlas;
    }

    private static TaggedLabel NewTaggedLabel(params UIAtlas[] atlases)
    {
        var go = new GameObject("Label");
        go.AddComponent<UILabel>();
        var tagged = go.AddComponent<TaggedLabel>();
        tagged.m_atlases = atlases;
        return tagged;
    }

    private static UIGeometry Icons(TaggedLabel tagged)
    {
        // Single throws unless exactly one sprite of that name sits under this label, so each
        // label must own one icon sprite per atlas.
        return UnityEngine.Object.FindObjectsOfType<UISprite>().Single(s => s.name == "Main1" && s.transform.parent == tagged.transform).geometry;
    }

    [Fact]
    public void TaggedLabelDrawsKnownTagsAsAtlasIcons()
    {
        TaggedLabel tagged = NewTaggedLabel(NewAtlas());
        // "[Nope]" names no sprite and "[x" is never closed, so both must stay literal in the
        // label text.
        tagged.Text = "Pay [Gold] 5 [Nope] [x";

        UILabel label = tagged.GetComponent<UILabel>();
        Assert.Equal("Pay [00000000]oo[-] 5 [Nope] [x", label.text);
        UIGeometry icons = Icons(tagged);
        Vector2[] uvs = Enumerable.Range(0, icons.uvs.size).Select(i => icons.uvs[i]).ToArray();
        float[] xs = Enumerable.Range(0, icons.verts.size).Select(i => icons.verts[i].x).ToArray();
        // Four vertices make one quad, so only the Gold tag produced an icon.
        Assert.Equal(4, xs.Length);
        // "Pay " is four characters, so the icon starts four font sizes in; the two-character
        // placeholder carries it to six.
        Assert.Equal(label.drawingDimensions.x + 4 * label.fontSize, xs.Min());
        Assert.Equal(label.drawingDimensions.x + 6 * label.fontSize, xs.Max());
        Assert.Equal(0.25f, uvs.Min(uv => uv.x));
        Assert.Equal(0.375f, uvs.Max(uv => uv.x));
        Assert.Equal(0.875f, uvs.Min(uv => uv.y));
        Assert.Equal(1f, uvs.Max(uv => uv.y));
    }

    [Fact]
    public void TaggedLabelDropsIconsItCannotDraw()
    {
        TaggedLabel tagged = NewTaggedLabel(NewAtlas());
        tagged.Text = "[Gold]";
        // Replacing a resolvable tag with an unknown one must also clear the old icon's geometry.
        tagged.Text = "[Diamond]";
        Assert.False(Icons(tagged).hasVertices);

        TaggedLabel bare = NewTaggedLabel();
        // With no atlases, the failure is reported only as printed output, which Printed.By
        // captures.
        Assert.Contains("Atlas 'Main1' doesn't exist", Printed.By(() => bare.Text = "[Gold]"));
        Assert.False(Icons(bare).hasVertices);
    }

    [Fact]
    public void TaggedLabelReparsesOnlyWhenItsSourceOrLabelChanges()
    {
        TaggedLabel tagged = NewTaggedLabel(NewAtlas());
        UILabel label = tagged.GetComponent<UILabel>();
        tagged.Text = "[Gold]";
        label.text = "Other";
        // Start runs again with the label text edited behind the component's back; setting the
        // same source afterwards must not reparse.
        tagged.gameObject.SendMessage("Start");
        tagged.Text = "[Gold]";
        Assert.Equal("Other", label.text);

        // A width change forces a reparse from the stored source, overwriting "Other".
        label.width = 300;
        Assert.Equal("[00000000]oo[-]", label.text);

        TaggedLabel fresh = NewTaggedLabel(NewAtlas());
        fresh.GetComponent<UILabel>().text = "[Gold]";
        fresh.GetComponent<UILabel>().width = 300;
        fresh.gameObject.SendMessage("Start");
        // Text set on the UILabel before Start becomes the source, and Text returns it unparsed.
        Assert.Equal("[Gold]", fresh.Text);
    }

    [Fact]
    public void LoadLocalizationMakesTheLabelsTextTheNewSource()
    {
        TaggedLabel tagged = NewTaggedLabel(NewAtlas());
        UILabel label = tagged.GetComponent<UILabel>();
        tagged.Text = "Pay [Gold]";
        label.text = "Payer [Gold]";

        ((INguiModel)FixedLogicAdapter.Instance).LoadLocalization(new TextAsset("Pay = Payer"));

        // After localization, the label's translated text, not the old source, is what Text
        // returns and what gets parsed.
        Assert.Equal("Payer [Gold]", tagged.Text);
        Assert.Equal("Payer [00000000]oo[-]", label.text);
    }

    [Fact]
    public void LastHitReadsUICameraAtTheTimeOfTheCall()
    {
        INguiModel model = FixedLogicAdapter.Instance;
        UICamera.lastHit = new RaycastHit { point = new Vector3(1f, 2f, 3f) };
        // Each read must reflect the current static value rather than a cached copy.
        Assert.Equal(new Vector3(1f, 2f, 3f), model.LastHit.point);
        UICamera.lastHit = new RaycastHit { point = new Vector3(4f, 5f, 6f) };
        Assert.Equal(new Vector3(4f, 5f, 6f), model.LastHit.point);
    }

    [Fact]
    public void ColoredWidgetFillsAPureColorQuad()
    {
        var widget = new GameObject("Quad").AddComponent<UIColoredWidget>();
        widget.width = 100;
        widget.height = 50;
        widget.color = new Color(1f, 0f, 0f, 0.5f);
        widget.MarkAsChanged();

        UIGeometry g = widget.geometry;
        // A 100×50 widget centred on its pivot spans ±50 by ±25, listed bottom-left, top-left,
        // top-right, bottom-right.
        var corners = new[] { new Vector3(-50f, -25f), new Vector3(-50f, 25f), new Vector3(50f, 25f), new Vector3(50f, -25f) };
        Assert.Equal(corners, Enumerable.Range(0, g.verts.size).Select(i => g.verts[i]));
        // Alpha 0.5 becomes 127 when converted to a byte colour; every vertex shares a zero UV.
        Assert.All(Enumerable.Range(0, 4), i => Assert.Equal((new Vector2(0f, 0f), new Color32(255, 0, 0, 127)), (g.uvs[i], g.cols[i])));
        Assert.Equal("Unlit/PureColor", widget.material.shader.name);
        Assert.Null(widget.mainTexture);
    }

    [Theory]
    [InlineData(typeof(TweenRotation360), 0.5f, 180.0)]
    [InlineData(typeof(TweenRotationUncia), 0.3f, 90.0)]
    public void RotationTweensTurnAboutZByEulerLerp(Type tweenType, float factor, double degrees)
    {
        var tween = (TweenRotation)new GameObject("Spinner").AddComponent(tweenType);
        tween.to = new Vector3(0f, 0f, 360f);
        tween.Sample(factor, false);

        Quaternion rotation = tween.transform.localRotation;
        // A rotation of θ about z gives z = sin(θ/2) and w = cos(θ/2); degrees·π/360 is that
        // half-angle in radians, checked to three decimals.
        Assert.Equal(Math.Sin(degrees * Math.PI / 360.0), rotation.z, 3);
        Assert.Equal(Math.Cos(degrees * Math.PI / 360.0), rotation.w, 3);
    }
}
