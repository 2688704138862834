// Stand-in for the native CAD core of ObleTia WelnoRex: the attribute and master draw component
// functions the managed code calls as Module1.xxxx (obfuscated names; the meaning, read off the
// callers, is in the comment above each), and the readable NativeMethods the joined parts call.
// They act on the records of CoreShapes.cs.
using System;

internal partial class Module1
{
    private static unsafe CoreAttributes AttributesOf(FeatureAttribute* attributes) => CoreRecord.Of<CoreAttributes>(attributes);

    private static unsafe CoreMaster MasterOf(void* define) => CoreRecord.Of<CoreMaster>(define);

    // AttributeGetCount(attributes, reserved)
    internal static unsafe int bycb(FeatureAttribute* attributes, int reserved) => AttributesOf(attributes).Items.Count;

    // AttributeGetId(attributes, index, reserved)
    internal static unsafe int cdmr(FeatureAttribute* attributes, int index, int reserved) => AttributesOf(attributes).Items[index].Id;

    // AttributeGetIndex(attributes, id, reserved): -1 when none has the id
    internal static unsafe int cdmt(FeatureAttribute* attributes, int id, int reserved) => AttributesOf(attributes).Items.FindIndex(a => a.Id == id);

    // AttributeGetItem(attributes, id, reserved): null when none has the id
    internal static unsafe FeatureAttributeItem* cgkj(FeatureAttribute* attributes, int id, int reserved)
    {
        CoreAttribute item = AttributesOf(attributes).Items.Find(a => a.Id == id);
        return item == null ? null : item.Ptr<FeatureAttributeItem>();
    }

    // GetFeatureAttribute(feature), GetComponentAttribute(component), GetDefineAttribute(define)
    internal static unsafe FeatureAttribute* bybr(Feature2dBase* feature) => FeatureOf(feature).Attributes.Ptr<FeatureAttribute>();
    internal static unsafe FeatureAttribute* bycr(DrawComponent2dFeature* component) => FeatureOf(component).Attributes.Ptr<FeatureAttribute>();
    internal static unsafe FeatureAttribute* bych(DrawComponent2dFeatureDefine* define) => MasterOf(define).Attributes.Ptr<FeatureAttribute>();

    // GetDrawComponentDefineTable(doc)
    internal static unsafe DrawComponent2dFeatureDefineTable* byci(Draw2dDocument* doc)
    {
        CoreDocument d = Doc(doc);
        if (d.MasterTable == null)
        {
            d.MasterTable = new CoreTable { Doc = d };
        }
        return d.MasterTable.Ptr<DrawComponent2dFeatureDefineTable>();
    }

    // GetDrawComponentDefine(table, id): null when no master has the id
    internal static unsafe DrawComponent2dFeatureDefine* bydc(DrawComponent2dFeatureDefineTable* table, int id)
    {
        CoreMaster master = DocOf(table).Masters.Find(m => m.MasterId == id);
        return master == null ? null : master.Ptr<DrawComponent2dFeatureDefine>();
    }

    // GetMasterCount(table), GetMasterId(table, index), GetMasterIndex(table, id) (-1 for none), HasMaster(table, id)
    internal static unsafe int byqn(DrawComponent2dFeatureDefineTable* table) => DocOf(table).Masters.Count;
    internal static unsafe int bycm(DrawComponent2dFeatureDefineTable* table, int index) => DocOf(table).Masters[index].MasterId;
    internal static unsafe int casq(DrawComponent2dFeatureDefineTable* table, int id) => DocOf(table).Masters.FindIndex(m => m.MasterId == id);
    internal static unsafe int cdlu(DrawComponent2dFeatureDefineTable* table, int id) => casq(table, id) >= 0 ? 1 : 0;

    // GetComponentMasterId(component): the master a draw component places
    internal static unsafe int bycq(DrawComponent2dFeature* component) => (int)FeatureOf(component).Values[0];

    // IsMasterInUse(doc, id): a draw component places it
    internal static unsafe int cata(Draw2dDocument* doc, int id)
    {
        foreach (CoreDrawing drawing in Doc(doc).Drawings)
        {
            if (drawing.Features.Exists(f => f.Type == FeatureType.DrawComponent && (int)f.Values[0] == id)) return 1;
        }
        return 0;
    }

    // IsMasterInEdit(doc, id), BeginEditMaster(doc, id, ..): its define, EndEditMaster(doc, id)
    internal static unsafe int casz(Draw2dDocument* doc, int id) => Doc(doc).Masters.Find(m => m.MasterId == id).Editing ? 1 : 0;

    internal static unsafe DrawComponent2dFeatureDefine* bzkx(Draw2dDocument* doc, int id, int activate, int notify)
    {
        CoreMaster master = Doc(doc).Masters.Find(m => m.MasterId == id);
        master.Editing = true;
        return master.Ptr<DrawComponent2dFeatureDefine>();
    }

    internal static unsafe void canp(Draw2dDocument* doc, int id) => Doc(doc).Masters.Find(m => m.MasterId == id).Editing = false;

    // GetAttributePrompt(define); RedefineMaster(doc, id, attributes, prompt, notify): sets the prompt
    internal static unsafe int casa(DrawComponent2dFeatureDefine* define) => MasterOf(define).AttributePrompt ? 1 : 0;

    internal static unsafe int casx(Draw2dDocument* doc, int id, FeatureAttribute* attributes, int prompt, int notify)
    {
        Doc(doc).Masters.Find(m => m.MasterId == id).AttributePrompt = prompt != 0;
        return 1;
    }

    // MoveMaster(doc, id, index)
    internal static unsafe int casr(Draw2dDocument* doc, int id, int index)
    {
        CoreDocument d = Doc(doc);
        CoreMaster master = d.Masters.Find(m => m.MasterId == id);
        d.Masters.Remove(master);
        d.Masters.Insert(index, master);
        return 1;
    }

    // RemoveMaster(doc, id): one in use stays
    internal static unsafe int casy(Draw2dDocument* doc, int id)
    {
        if (cata(doc, id) != 0)
        {
            return 0;
        }
        Doc(doc).Masters.RemoveAll(m => m.MasterId == id);
        return 1;
    }
}

internal static partial class NativeMethods
{
    internal static unsafe int AttributeAdd(FeatureAttribute* attributes, string name, string value) => CoreRecord.Of<CoreAttributes>(attributes).Add(name, value).Id;

    internal static unsafe void AttributeRemoveAt(FeatureAttribute* attributes, int index) => CoreRecord.Of<CoreAttributes>(attributes).Items.RemoveAt(index);

    internal static unsafe int AttributeIndexOfName(FeatureAttribute* attributes, string name) => CoreRecord.Of<CoreAttributes>(attributes).Items.FindIndex(a => a.Name == name);

    internal static unsafe string AttributeItemGetName(FeatureAttributeItem* item) => CoreRecord.Of<CoreAttribute>(item).Name;

    internal static unsafe string AttributeItemGetValue(FeatureAttributeItem* item) => CoreRecord.Of<CoreAttribute>(item).Value;

    internal static unsafe int MasterIndexOfName(Draw2dDocument* doc, string name) => Doc(doc).Masters.FindIndex(m => m.Name == name);
}
