// Stand-in for the native CAD core of ObleTia WelnoRex: the layer functions, under the spelling
// VallaTra.Module.xxxx with the native types nested in it, as VallaTra/LayerItemClass.cs calls them
// (obfuscated names; the meaning, read off the callers, is in the comment above each).
// They act on the layer records of CoreRecords.cs; a change with notify set is reported.
using System.Collections.Generic;

namespace VallaTra
{
    internal static unsafe class Module
    {
        internal struct Draw2dDocument
        {
        }

        internal struct LayerFeatureTable
        {
        }

        internal struct LayerFeature
        {
        }

        internal enum LayerFeatureState
        {
            LayerFeatureState_Active,
            LayerFeatureState_Inactive,
            LayerFeatureState_Locked
        }

        internal enum LayerPrintColorMode
        {
        }

        private static CoreDocument Doc(void* docOrTable)
        {
            CoreRecord record = CoreRecord.Of<CoreRecord>(docOrTable);
            return record as CoreDocument ?? ((CoreTable)record).Doc;
        }

        private static CoreLayer Layer(LayerFeature* feature)
        {
            return CoreRecord.Of<CoreLayer>(feature);
        }

        // GetLayerTable
        internal static LayerFeatureTable* bxjw(Draw2dDocument* doc)
        {
            return Doc(doc).LayerTable.Ptr<LayerFeatureTable>();
        }

        // GetLayerFeature(table, id): null when no layer has the id
        internal static LayerFeature* bxol(LayerFeatureTable* table, int id)
        {
            CoreLayer layer;
            return Doc(table).Layers.TryGetValue(id, out layer) ? layer.Ptr<LayerFeature>() : null;
        }

        // IsLayerGroup
        internal static int bxok(LayerFeature* feature)
        {
            return Layer(feature).IsGroup ? 1 : 0;
        }

        // GetLayerId
        internal static int cbaf(LayerFeature* feature)
        {
            return Layer(feature).Id;
        }

        // GetCurrentLayerId
        internal static int bxkp(Draw2dDocument* doc)
        {
            return Doc(doc).CurrentLayerId;
        }

        // SetCurrentLayer(doc, id, notify): a layer, not a group
        internal static int SetCurrentLayer(Draw2dDocument* doc, int id, int notify)
        {
            CoreDocument d = Doc(doc);
            CoreLayer layer;
            if (!d.Layers.TryGetValue(id, out layer) || layer.IsGroup)
            {
                return 0;
            }
            d.CurrentLayerId = id;
            d.Report(CoreChange.CurrentLayer, id, notify);
            return 1;
        }

        // GetParentLayerId(table, id)
        internal static int cblg(LayerFeatureTable* table, int id)
        {
            return Doc(table).Layers[id].ParentId;
        }

        internal static int GetChildLayerCount(LayerFeatureTable* table, int id)
        {
            return Doc(table).Layers[id].Children.Count;
        }

        internal static int GetChildLayerId(LayerFeatureTable* table, int id, int index)
        {
            return Doc(table).Layers[id].Children[index];
        }

        internal static string GetLayerName(LayerFeature* feature)
        {
            return Layer(feature).Name;
        }

        internal static int SetLayerName(Draw2dDocument* doc, int id, string name, int notify)
        {
            return Set(doc, id, l => l.Name = name, false, notify);
        }

        // GetLayerColorNumber, GetLayerLinetypeNumber, GetLayerLinewidthNumber, GetLayerPrintColorNumber
        internal static int bxqy(LayerFeature* feature)
        {
            return Layer(feature).Color;
        }

        internal static int bxqz(LayerFeature* feature)
        {
            return Layer(feature).Linetype;
        }

        internal static int bxra(LayerFeature* feature)
        {
            return Layer(feature).Linewidth;
        }

        internal static int bxre(LayerFeature* feature)
        {
            return Layer(feature).PrintColor;
        }

        // GetLayerPrintable, GetLayerHide, GetLayerState, GetLayerPrintColorMode
        internal static int bxrc(LayerFeature* feature)
        {
            return Layer(feature).Printable ? 1 : 0;
        }

        internal static int bxrb(LayerFeature* feature)
        {
            return Layer(feature).Hide ? 1 : 0;
        }

        internal static LayerFeatureState bxwc(LayerFeature* feature)
        {
            return (LayerFeatureState)Layer(feature).State;
        }

        internal static LayerPrintColorMode bxrd(LayerFeature* feature)
        {
            return (LayerPrintColorMode)Layer(feature).PrintColorMode;
        }

        // IsLayerEditable: an active layer
        internal static int cdjh(LayerFeature* feature)
        {
            return Layer(feature).State == (int)LayerFeatureState.LayerFeatureState_Active ? 1 : 0;
        }

        // IsLayerVisible: not inactive, and neither it nor a group above it hidden
        internal static int cbln(LayerFeature* feature)
        {
            CoreLayer layer = Layer(feature);
            if (layer.State == (int)LayerFeatureState.LayerFeatureState_Inactive)
            {
                return 0;
            }
            CoreDocument doc = layer.Doc;
            for (CoreLayer l = layer; l != null; l = doc.Layers.ContainsKey(l.ParentId) ? doc.Layers[l.ParentId] : null)
            {
                if (l.Hide) return 0;
            }
            return 1;
        }

        // GetLayerGroupPrintable(table, id), GetLayerGroupHide(table, id)
        internal static RcBool cbkb(LayerFeatureTable* table, int id)
        {
            return Doc(table).Layers[id].Printable ? RcBool.True : RcBool.False;
        }

        internal static RcBool cbkc(LayerFeatureTable* table, int id)
        {
            return Doc(table).Layers[id].Hide ? RcBool.True : RcBool.False;
        }

        // GetLayerDisplayOrder(table, id): its place among the layers of the tree, groups left out
        internal static int cdjk(LayerFeatureTable* table, int id)
        {
            CoreDocument doc = Doc(table);
            List<int> order = new List<int>();
            Walk(doc, -1, order);
            return order.IndexOf(id);
        }

        private static void Walk(CoreDocument doc, int id, List<int> order)
        {
            foreach (int child in doc.Layers[id].Children)
            {
                if (doc.Layers[child].IsGroup) Walk(doc, child, order); else order.Add(child);
            }
        }

        // IsLayerInUse(doc, id): a shape sits on it
        internal static int cdjj(Draw2dDocument* doc, int id)
        {
            foreach (CoreDrawing drawing in Doc(doc).Drawings)
            {
                if (drawing.Features.Exists(f => f.Layer == id)) return 1;
            }
            return 0;
        }

        // SetLayerColor, SetLayerLinetype, SetLayerLinewidth, SetLayerPrintColor, SetLayerState,
        // SetLayerPrintColorMode: on a group, they set every layer under it
        internal static int cbjw(Draw2dDocument* doc, int id, short number, RcBool notify)
        {
            return Set(doc, id, l => l.Color = number, true, (int)notify);
        }

        internal static int cbjv(Draw2dDocument* doc, int id, short number, RcBool notify)
        {
            return Set(doc, id, l => l.Linetype = number, true, (int)notify);
        }

        internal static int cbju(Draw2dDocument* doc, int id, short number, RcBool notify)
        {
            return Set(doc, id, l => l.Linewidth = number, true, (int)notify);
        }

        internal static int cbjs(Draw2dDocument* doc, int id, short number)
        {
            return Set(doc, id, l => l.PrintColor = number, true, 1);
        }

        internal static int cbiw(Draw2dDocument* doc, int id, LayerFeatureState state, RcBool notify)
        {
            return Set(doc, id, l => l.State = (int)state, true, (int)notify);
        }

        internal static int cbjt(Draw2dDocument* doc, int id, LayerPrintColorMode mode)
        {
            return Set(doc, id, l => l.PrintColorMode = (int)mode, true, 1);
        }

        // SetLayerPrintable, SetLayerHide: the layer's or the group's own flag
        internal static int cbix(Draw2dDocument* doc, int id, RcBool printable)
        {
            return Set(doc, id, l => l.Printable = printable == RcBool.True, false, 1);
        }

        internal static int cbiy(Draw2dDocument* doc, int id, RcBool hide, RcBool notify)
        {
            return Set(doc, id, l => l.Hide = hide == RcBool.True, false, (int)notify);
        }

        private static int Set(Draw2dDocument* doc, int id, System.Action<CoreLayer> set, bool intoGroup, int notify)
        {
            CoreDocument d = Doc(doc);
            CoreLayer layer;
            if (!d.Layers.TryGetValue(id, out layer))
            {
                return 0;
            }
            if (layer.IsGroup && intoGroup)
            {
                foreach (int child in layer.Children) Set(doc, child, set, true, notify);
                return 1;
            }
            set(layer);
            d.Report(CoreChange.Layer, id, notify);
            return 1;
        }

        // ImportLinetype(doc, from, number)
        internal static short ccqp(Draw2dDocument* doc, Draw2dDocument* from, short number)
        {
            return NativeMethods.ImportLinetype((global::Draw2dDocument*)doc, (global::Draw2dDocument*)from, number);
        }

        // MoveLayer(doc, id, parentId, index, notify): a group does not go under itself
        internal static int cdji(Draw2dDocument* doc, int id, int parentId, int index, RcBool notify)
        {
            return Place(doc, id, parentId, children => index < 0 || index > children.Count ? children.Count : index, notify);
        }

        // MoveLayerAfter, MoveLayerBefore (doc, id, nextToId, notify), MoveLayerInto (doc, id, groupId, index, notify)
        internal static int cbja(Draw2dDocument* doc, int id, int afterId, RcBool notify)
        {
            return Place(doc, id, Doc(doc).Layers[afterId].ParentId, children => children.IndexOf(afterId) + 1, notify);
        }

        internal static int cbjb(Draw2dDocument* doc, int id, int beforeId, RcBool notify)
        {
            return Place(doc, id, Doc(doc).Layers[beforeId].ParentId, children => children.IndexOf(beforeId), notify);
        }

        internal static int cbiz(Draw2dDocument* doc, int id, int groupId, int index, RcBool notify)
        {
            return cdji(doc, id, groupId, index, notify);
        }

        private static int Place(Draw2dDocument* doc, int id, int parentId, System.Func<List<int>, int> index, RcBool notify)
        {
            CoreDocument d = Doc(doc);
            for (int p = parentId; p != 0; p = d.Layers[p].ParentId)
            {
                if (p == id) return 0;
            }
            CoreLayer layer = d.Layers[id];
            d.Layers[layer.ParentId].Children.Remove(id);
            List<int> children = d.Layers[parentId].Children;
            children.Insert(index(children), id);
            layer.ParentId = parentId;
            d.Report(CoreChange.LayerOrder, id, (int)notify);
            return 1;
        }
    }
}
