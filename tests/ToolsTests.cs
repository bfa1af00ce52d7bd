/*
 * Calls the tools' methods directly on objects built with Make, and calls the static helpers.
 * Results are checked with Make.Near or exact values. The cases cover Bezier points and
 * derivatives, snapping, transform adjustment, saving and loading, tracking, point copying, child
 * collectors and the SRResources catalogue. Each test traces hand-picked inputs to a known result.
 */
using System.Linq;
using BRAVONIA.UI;
using FluffyUnderware.Curvy;
using UnityEngine;
using Xunit;

// Editor tools run from their context-menu methods, the typed catalogues and the Bezier maths.
public class ToolsTests : GameTest
{
    [Fact]
    public void Bezier_points_and_derivatives()
    {
        Vector3 p0 = Vector3.zero, p1 = new Vector3(0, 4, 0), p2 = new Vector3(4, 4, 0), p3 = new Vector3(4, 0, 0);
        // Quadratic at t = 0.5: 0.25·p0 + 0.5·p1 + 0.25·p2 = (0,2,0) + (1,1,0) = (1,3,0).
        Make.Near(new Vector3(1, 3, 0), Bezier.GetPoint(p0, p1, p2, 0.5f));
        // t = 2 is clamped to 1 for the point, giving p2.
        Make.Near(p2, Bezier.GetPoint(p0, p1, p2, 2f));
        Make.Near(new Vector3(4, 4, 0), Bezier.GetFirstDerivative(p0, p1, p2, 0.5f));
        Make.Near(new Vector3(16, -8, 0), Bezier.GetFirstDerivative(p0, p1, p2, 2f));
        // t = −1 is clamped to 0, giving p0. The cubic's derivative at 0 is 3(p1 − p0) = (0,12,0).
        Make.Near(p0, Bezier.GetPoint(p0, p1, p2, p3, -1f));
        Make.Near(new Vector3(0, 12, 0), Bezier.GetFirstDerivative(p0, p1, p2, p3, 0f));
        // At 0.5: 0.75(p1 − p0) + 1.5(p2 − p1) + 0.75(p3 − p2) = (0,3,0) + (6,0,0) + (0,−3,0) =
        // (6,0,0). At t = 2 it is clamped to 3(p3 − p2).
        Make.Near(new Vector3(6, 0, 0), Bezier.GetFirstDerivative(p0, p1, p2, p3, 0.5f));
        Make.Near(new Vector3(0, -12, 0), Bezier.GetFirstDerivative(p0, p1, p2, p3, 2f));
    }

    [Fact]
    public void SnapValue_snaps_each_part()
    {
        SnapTransformValue snap = Make.Add<SnapTransformValue>("Snap");
        // Each axis snaps to its own unit, and a unit of 0 leaves that axis alone: 7.6 → 8 and
        // −7.6 → −8 with unit 2, z stays 1, −100° → −90° (forward (−1,0,0)) and 1.3 → 1.5 with
        // unit 0.5.
        snap.transform.localPosition = new Vector3(7.6f, -7.6f, 1);
        snap.transform.localRotation = Quaternion.Euler(0, -100, 0);
        snap.transform.localScale = new Vector3(1.3f, 1, 1);
        snap.localPositionSnapUnit = new Vector3(2, 2, 0);
        snap.localRotationSnapUnit = new Vector3(0, 90, 0);
        snap.localScaleSnapUnit = new Vector3(0.5f, 0, 0);
        snap.SnapValue();
        Make.Near(new Vector3(8, -8, 1), snap.transform.localPosition);
        Make.Near(new Vector3(-1, 0, 0), snap.transform.forward);
        Make.Near(new Vector3(1.5f, 1, 1), snap.transform.localScale);
    }

    [Fact]
    public void SnapFloat_rounds_halves_away_from_zero()
    {
        // −2.25 / 1.5 = −1.5 rounds to −2, giving −3. 0.375 / 0.25 = 1.5 rounds to 2, giving 0.5.
        Assert.Equal(-3f, SnapTransformValue.snapFloat(-2.25f, 1.5f));
        Assert.Equal(0.5f, SnapTransformValue.snapFloat(0.375f, 0.25f));
    }

    [Theory]
    [InlineData(TransformAdjustSpace.Self, TransformAdjustCalculation.Addition, 2f, 2f, 3f)]
    [InlineData(TransformAdjustSpace.Local, TransformAdjustCalculation.Addition, 1f, 2f, 4f)]
    [InlineData(TransformAdjustSpace.World, TransformAdjustCalculation.Addition, 0f, 2f, 3f)]
    [InlineData(TransformAdjustSpace.Local, TransformAdjustCalculation.multiply, 0f, 0f, 3f)]
    public void TransformAdjust_by_space_and_calculation(TransformAdjustSpace _space,
        TransformAdjustCalculation _calculation, float _x, float _y, float _z)
    {
        Transform parent = Make.Obj("Parent");
        // The parent and the child are each turned 90° about y. Self moves along the child's own
        // forward, which in parent space is +x: (2,2,3). Local adds in the parent's space:
        // (1,2,4). World +z is parent −x: (0,2,3). Multiply scales by component: (0,0,3).
        parent.rotation = Quaternion.Euler(0, 90, 0);
        TransformAdjust adjust = Make.Add<TransformAdjust>("Adjust", parent);
        adjust.transform.localPosition = new Vector3(1, 2, 3);
        adjust.transform.localRotation = Quaternion.Euler(0, 90, 0);
        adjust.targetSpace = _space;
        adjust.targetCaculation = _calculation;
        adjust.adjustValue = new Vector3(0, 0, 1);
        adjust.Adjust();
        Make.Near(new Vector3(_x, _y, _z), adjust.transform.localPosition);
    }

    [Fact]
    public void TransformInfo_save_and_load()
    {
        Transform parent = Make.Obj("Parent");
        parent.position = new Vector3(5, 0, 0);
        Transform item = Make.Obj("Item", parent);
        item.localPosition = new Vector3(1, 2, 3);
        item.localScale = new Vector3(2, 2, 2);
        TransformInfo world = new TransformInfo(), local = new TransformInfo();
        // The plain save keeps the world position (6,2,3). After the parent moves to x = 2 it
        // loads as local (4,2,3) and leaves the scale alone. The (true, false) save restores the
        // local position and the scale 2.
        world.SaveInfo(item);
        local.SaveInfo(item, true, false);
        parent.position = new Vector3(2, 0, 0);
        item.localScale = Vector3.one;
        world.LoadInfo(item);
        Make.Near(new Vector3(4, 2, 3), item.localPosition);
        Make.Near(Vector3.one, item.localScale);
        local.LoadInfo(item);
        Make.Near(new Vector3(1, 2, 3), item.localPosition);
        Make.Near(new Vector3(2, 2, 2), item.localScale);
    }

    [Fact]
    public void TransformTrack_follows_by_flags()
    {
        TransformTrack track = Make.Add<TransformTrack>("Track");
        // Reset is called before the targets are set.
        track.Reset();
        Transform target = Make.Obj("Target");
        target.position = new Vector3(3, 5, 2);
        target.rotation = Quaternion.Euler(0, 30, 0);
        track.targetTrackPositionTransform = target;
        track.targetTrackRotationTransform = target;
        // A flag of −1 mirrors that axis: x 3 → −3, and yaw 30° → −30°, read back as 330°.
        // Tracking keeps following on each step.
        track.trackPositionFlag = new Vector3(-1, 1, 1);
        track.trackRotationFlag = new Vector3(1, -1, 1);
        EngineHost.Step();
        Make.Near(new Vector3(-3, 5, 2), track.transform.position);
        Assert.Equal(330f, track.transform.eulerAngles.y, 2);
        target.position = new Vector3(1, 1, 1);
        EngineHost.Step();
        Make.Near(new Vector3(-1, 1, 1), track.transform.position);
    }

    [Fact]
    public void CopyChildPosition_copies_points()
    {
        CopyChildPosition copy = Make.Add<CopyChildPosition>("Copy");
        copy.from = Make.Obj("From");
        copy.to = Make.Obj("To");
        for (int i = 0; i < 2; i++)
        {
            CurvySplineSegment point = Make.Add<CurvySplineSegment>("P" + i, copy.from);
            point.transform.localPosition = point.HandleIn = point.HandleOut = new Vector3(i, 2, 0);
            point.transform.localEulerAngles = new Vector3(0, 45 * i, 0);
            point.AutoHandleDistance = i;
            point.AutoHandles = i == 1;
            Make.Add<CurvySplineSegment>("Q" + i, copy.to);
        }
        // Points are copied by child index: local position, rotation, both handles and the
        // auto-handle settings.
        copy.CopyData();
        for (int i = 0; i < 2; i++)
        {
            CurvySplineSegment point = copy.to.GetChild(i).GetComponent<CurvySplineSegment>();
            Make.Near(new Vector3(i, 2, 0), point.transform.localPosition);
            Assert.Equal(45f * i, point.transform.localEulerAngles.y, 2);
            Assert.True(point.HandleIn == point.HandleOut && point.HandleIn == new Vector3(i, 2, 0));
            Assert.True(point.AutoHandleDistance == i && point.AutoHandles == (i == 1));
        }
    }

    [Fact]
    public void Collectors_gather_children()
    {
        DecorateItem item = Make.Add<DecorateItem>("Hat");
        GarageCameras cameras = Make.Add<GarageCameras>("Cameras");
        AIPoints points = Make.Add<AIPoints>("Points");
        for (int i = 0; i < 3; i++)
        {
            Make.Obj("Hat" + i, item.transform);
            Make.Add<CameraItem>("Camera" + i, cameras.transform);
            Make.Add<AIPoint>("Point" + i, points.transform);
        }
        // A child without a CameraItem is left out, so 3 cameras are collected, not 4.
        Make.Obj("NotACamera", cameras.transform);
        item.GetLists();
        item.nowIndex = 1;
        // Set shows only the child at nowIndex.
        item.Set();
        Assert.Equal(new[] { false, true, false }, item.lists.Select(t => t.gameObject.activeSelf));
        cameras.GetCameras();
        Assert.Equal(3, cameras.cameras.Length);
        points.GetPoints();
        Assert.Equal(3, points.points.Length);
    }

    [Fact]
    public void SRResources_lists_loads_and_unloads()
    {
        Texture2D logo = new Texture2D(4, 4);
        // The registered texture is what logo loads, uvgrid loads nothing and gde_data loads an
        // asset.
        EngineHost.RegisterAsset("logo", logo);
        Assert.Equal(47, SRResources.GetContents().Count);
        Assert.Equal(12, SRResources.GetContents<Texture2D>().Count);
        Assert.Equal(74, SRResources.GetContentsRecursive().Count);
        Assert.Equal(32, SRResources.GetContentsRecursive<Texture2D>().Count);
        Assert.Same(logo, SRResources.logo.Load());
        Assert.True(SRResources.uvgrid.Load() == null);
        Assert.True(SRResources.gde_data.Load() != null);
    }
}
