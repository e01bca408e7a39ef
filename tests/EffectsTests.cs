using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class EffectsTests : GameTest
{
    static Material Mat(ImageEffectBase fx)
    {
        // effectMaterial is a non-public instance field on ImageEffectBase, so it is read by
        // reflection.
        return (Material)typeof(ImageEffectBase).GetField("effectMaterial", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fx);
    }

    [Fact]
    public void HelpersSpinFollowEmitAndSetQueues()
    {
        rotate spin = Make<rotate>("Spin");
        rotator orbit = Make<rotator>("Orbit");
        SmoothFollowTarget follow = Make<SmoothFollowTarget>("Follow");
        follow.target = new GameObject("Target").transform;
        follow.target.position = new Vector3(1, 3, 2);
        follow.height = 2;
        REmitter em = Make<ParticleSystem>("Smoke").gameObject.AddComponent<REmitter>();
        em.minSec = 1; em.maxSec = 2;
        Material[] mats = { new Material(), new Material() };
        SetRenderQueue sq = Make<SetRenderQueue>("Glass");
        sq.GetComponent<Renderer>().sharedMaterials = mats;
        // Three queues are given for two materials. Only the first two are applied, and no error
        // is logged.
        sq.queues = new[] { 3001, 3002, 3003 };
        Engine.Frame();
        // After one frame the spinner has turned 20 degrees about y and the orbiter 10 degrees,
        // within half a degree.
        Assert.True(Quaternion.Angle(Quaternion.Euler(0, 20, 0), spin.transform.rotation) < 0.5f);
        Assert.True(Quaternion.Angle(Quaternion.Euler(0, 10, 0), orbit.transform.rotation) < 0.5f);
        Assert.Equal(new Vector3(1, 6, 2), follow.transform.position);
        Assert.Equal(new[] { 3001, 3002 }, new[] { mats[0].renderQueue, mats[1].renderQueue });
        Assert.DoesNotContain("Error", Log);
        ParticleSystem ps = em.GetComponent<ParticleSystem>();
        Assert.True(ps.isPlaying);
        // burst 1 s, pause 1 s, the next poll of Holder (every 1.5 s) starts a new burst
        Engine.Run(2f);
        Assert.False(ps.isPlaying);
        Engine.Run(1.2f);
        Assert.True(ps.isPlaying);
    }

    [Fact]
    public void ImageEffectsPassEachFrameThroughTheirMaterial()
    {
        GameObject cam = new GameObject("Camera");
        cam.AddComponent<Camera>();
        Shader shader = new Shader();
        TwirlEffect twirl = cam.AddComponent<TwirlEffect>();
        VortexEffect vortex = cam.AddComponent<VortexEffect>();
        SepiaToneEffect sepia = cam.AddComponent<SepiaToneEffect>();
        twirl.shader = vortex.shader = sepia.shader = shader;
        twirl.center = new Vector2(0.2f, 0.3f);
        Engine.Frame();
        // Twirl packs its centre into x, y and its radius into z, w, so the centre 0.2, 0.3 set
        // above shows up next to a radius of 0.3.
        Assert.Equal(new Vector4(0.2f, 0.3f, 0.3f, 0.3f), Mat(twirl).GetVector("_CenterRadius"));
        Assert.Equal(new Vector4(0.5f, 0.5f, 0.4f, 0.4f), Mat(vortex).GetVector("_CenterRadius"));
        // The vortex angle is passed to the shader in radians, so 50 degrees becomes 50 * Deg2Rad.
        Assert.Equal(50 * Mathf.Deg2Rad, Mat(vortex).GetFloat("_Angle"), 4);
        Assert.Same(shader, Mat(sepia).shader);
        twirl.angle = 90;
        Engine.Frame();
        // Changing angle to 90 is picked up on the next frame as PI / 2.
        Assert.Equal(Mathf.PI / 2, Mat(twirl).GetFloat("_Angle"), 4);
    }

    [Fact]
    public void AdTestScreenShowsEachNetworkAndALoadedInterstitialOnce()
    {
        testheyzap t = Make<testheyzap>("Ads");
        Engine.Frame();
        t.ADBuddiesShow();
        t.HeyzapShow();
        t.AdmobInterstitial();
        // The second call must not show another interstitial, which the Single check on the log
        // enforces.
        t.AdmobInterstitial();
        Assert.Contains("[adbuddiz] ad shown", Log);
        Assert.Contains("[heyzap] mediation test suite shown", Log);
        Assert.Single(Regex.Matches(Log, Regex.Escape("[googleads] interstitial shown")));
    }
}
