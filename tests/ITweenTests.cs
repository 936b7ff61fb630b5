/*
 * Checks the iTween side. MoveSample and RotateSample request their ping-pong tweens in Start, and
 * SampleInfo opens its link only on a clicked button. FixedLogicAdapter.Instance, used as IiTween,
 * forwards each call to iTween. Tweens are read back as the iTween components left on their
 * target, with the call's name and args.
 */
using System;
using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;

public class ITweenTests
{
    private const string Link = "http://itween.pixelplacement.com";

    /// <summary>
    /// Gives method names in add order, because FindObjectsOfType walks each live GameObject's
    /// component list in order, and the order assertions below rely on this.
    /// </summary>
    private static string[] TweensOn(GameObject target)
    {
        return UnityEngine.Object.FindObjectsOfType<iTween>().Where(t => t.gameObject == target).Select(t => t.method).ToArray();
    }

    /// <summary>
    /// x is typed object so that each row keeps its own boxed type (int 2 and double 0.25);
    /// Assert.Equal on objects needs the stored arg to have that same type.
    /// </summary>
    [Theory]
    [InlineData(typeof(MoveSample), "MoveBy", 2, "easeInOutExpo", 0.1)]
    [InlineData(typeof(RotateSample), "RotateBy", 0.25, "easeInOutBack", 0.4)]
    public void SampleRequestsItsTweenInStart(Type sample, string method, object x, string easeType, double delay)
    {
        var go = new GameObject("Sample");
        go.AddComponent(sample);
        // Start is sent by hand because nothing here calls it on its own.
        go.SendMessage("Start");

        iTween tween = go.GetComponent<iTween>();
        Assert.Equal(method, tween.method);
        Assert.Equal(x, tween.args["x"]);
        Assert.Equal(easeType, tween.args["easeType"]);
        Assert.Equal("pingPong", tween.args["loopType"]);
        Assert.Equal(delay, tween.args["delay"]);
    }

    [Fact]
    public void SampleInfoOpensTheLinkOnlyWhenClicked()
    {
        var go = new GameObject("Info");
        go.AddComponent<SampleInfo>();

        string unclicked = Printed.By(() => go.SendMessage("OnGUI"));
        Assert.Contains("Label: iTween can spin", unclicked);
        Assert.Contains("Label: iTween works with C#", unclicked);
        Assert.Contains("Button: " + Link, unclicked);
        Assert.DoesNotContain("OpenURL", unclicked);

        // Click queues one click that the next matching Button consumes, so only the second OnGUI
        // opens the link.
        GUILayout.Click(Link);
        Assert.Contains("OpenURL: " + Link, Printed.By(() => go.SendMessage("OnGUI")));
    }

    [Fact]
    public void AdapterPassesEveryCallToITween()
    {
        IiTween tweens = FixedLogicAdapter.Instance;
        // Hash pairs each name with the value after it: four arguments give the two entries
        // name=MoveTo and time=1.
        Hashtable hash = tweens.Hash("name", "MoveTo", "time", 1);
        Assert.Equal(2, hash.Count);
        Assert.Equal("MoveTo", hash["name"]);
        Assert.Equal(1, hash["time"]);

        var target = new GameObject("Target");
        var other = new GameObject("Other");
        tweens.MoveTo(target, tweens.Hash("name", "MoveTo"));
        tweens.RotateTo(target, tweens.Hash("name", "RotateTo"));
        tweens.ScaleTo(target, tweens.Hash("name", "ScaleTo"));
        tweens.ValueTo(target, tweens.Hash("name", "ValueTo"));
        tweens.MoveAdd(target, tweens.Hash("name", "MoveAdd"));
        tweens.ShakePosition(target, tweens.Hash("name", "ShakePosition"));
        tweens.FadeTo(target, tweens.Hash("name", "FadeTo"));
        // The MoveTo on other carries the name FadeTo, so that the StopByName below can show its
        // target filter spares other.
        tweens.MoveTo(other, tweens.Hash("name", "FadeTo"));
        Assert.Equal(new[] { "MoveTo", "RotateTo", "ScaleTo", "ValueTo", "MoveAdd", "ShakePosition", "FadeTo" }, TweensOn(target));

        tweens.StopByName(target, "FadeTo");
        // Without a target this stops ShakePosition tweens on every GameObject; only target has
        // one.
        tweens.StopByName("ShakePosition");
        Assert.Equal(new[] { "MoveTo", "RotateTo", "ScaleTo", "ValueTo", "MoveAdd" }, TweensOn(target));
        Assert.Equal(new[] { "MoveTo" }, TweensOn(other));

        tweens.Stop(target);
        Assert.Empty(TweensOn(target));
        Assert.Equal(new[] { "MoveTo" }, TweensOn(other));
        // Stop with no arguments destroys every live tween, here the one left on other.
        tweens.Stop();
        Assert.Empty(TweensOn(other));
    }
}
