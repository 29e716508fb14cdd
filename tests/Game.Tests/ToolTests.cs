// The editor tools: the cloth coefficient editor with its memory slots, and the rotator example.
using System.Linq;
using UnityEngine;
using Xunit;

public class ToolTests
{
    /// <summary>
    /// Reads maxDistance of every coefficient on the Cloth object in order, so whole sets can be
    /// compared at once.
    /// </summary>
    static float[] Distances() { return Game.Get<Cloth>("Cloth").coefficients.Select(c => c.maxDistance).ToArray(); }

    [Fact]
    public void ClothCoefficientsComeFromTheTextureAndASavedSlotLoadsBack()
    {
        Game.Start("ClothEditor");
        Game.Run("set Cloth ClothEditor.Apply true");
        Assert.Equal(new[] { 0f, 0.25f, 0.5f, 0.75f }, Distances());
        // Saving a slot and then raising distanceMaxRange to 2 turns the last value from 0.75 into
        // 1.5. Loading the slot brings 0.75 back.
        Game.Run("set Cloth ClothEditorTools.Save true", "set Cloth ClothEditor.distanceMaxRange 2", "set Cloth ClothEditor.Apply true");
        Assert.Equal(1.5f, Distances()[3], 3);
        Game.Run("set Cloth ClothEditorTools.Load true");
        Assert.Equal(0.75f, Distances()[3], 3);
        // Replacing the masked value 0.5 with 5 should change only the third coefficient.
        Game.Run("set Cloth ClothEditorTools.functions.maskedValue 0.5", "set Cloth ClothEditorTools.functions.replace 5",
            "set Cloth ClothEditorTools.functions.applyReplace true");
        Assert.Equal(new[] { 0f, 0.25f, 5f, 0.75f }, Distances());
    }

    [Fact]
    public void TheRotatorTurnsItsObject()
    {
        Game.Start("ClothEditor");
        Game.Run("wait 2");
        // Two seconds of running should turn the rotator to about 10 degrees around y, give or
        // take one.
        Assert.InRange(Game.Find("Rotator").transform.eulerAngles.y, 9f, 11f);
    }
}
