/*
 * Checks that an undo unit groups a colour change and a layer rename, so that one Undo restores
 * both and one Redo reapplies both. It also checks that undo calls made out of order throw.
 */
using System;
using ObleTia.WelnoRex;
using VallaTra;
using Xunit;

namespace WelnoRex.Tests.Commands
{
    // Undo units of a document's changes, undone and redone.
    public class UndoTests
    {
        private readonly ApplicationClass app = new ApplicationClass();

        [Fact]
        public void UndoAndRedoAnUndoUnit()
        {
            Document doc = app.ActiveDocument;
            UndoManager undo = doc.UndoManager;
            // With no history Undo throws, and EndUndoUnit throws without a matching
            // BeginUndoUnit.
            Assert.Throws<InvalidOperationException>(() => undo.Undo());
            Assert.Throws<InvalidOperationException>(() => undo.EndUndoUnit());

            undo.BeginUndoUnit();
            Assert.True(undo.IsInUndoUnit);
            doc.Colors[20].SetRGB(10, 20, 30);
            Layer layer = doc.LayerTable.RootLayer.ChildLayers[0];
            layer.Name = "Walls";
            undo.EndUndoUnit();
            Assert.False(undo.IsInUndoUnit);
            Assert.True(undo.CanUndo);

            undo.Undo();
            // Colour 20 was 0xFFFFFF before the unit. After Undo, CanRedo is true and IsUndoing is
            // false again.
            Assert.Equal(new object[] { 0xFFFFFF, "Layer1", true, false }, new object[] { doc.Colors[20].RGB, layer.Name, undo.CanRedo, undo.IsUndoing });
            undo.Redo();
            // SetRGB(10, 20, 30) reads back as 0x1E140A: blue 30 (0x1E) sits in the high byte and
            // red 10 (0x0A) in the low byte.
            Assert.Equal(new object[] { 0x1E140A, "Walls", false }, new object[] { doc.Colors[20].RGB, layer.Name, undo.CanRedo });

            // Clear discards the history, so nothing is left to undo.
            undo.Clear();
            Assert.False(undo.CanUndo);
        }
    }
}
