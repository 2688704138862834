/*
 * Exposes the attribute list of a drawing shape, a draw-component shape or a master draw
 * component, together with the master draw component itself, over native pointers.
 * ShapeAttributeCollectionClass works out its owner kind from which constructor filled its fields
 * and from the shape's runtime type, then finds the native FeatureAttribute list for that kind on
 * each call rather than holding it. For a draw-component shape the list is read from the component
 * definition in the document's definition table, the same table MasterDrawComponentClass looks up
 * by its ID. Most members first call EnsureObject, which throws ObjectDisposedException once the
 * owner is gone. Wrappers, child collections and the editing object are created lazily and then
 * reused.
 */
using RcLib.SWIG.TYPES;
using ObleTia.WelnoRex;
using System;
using System.Collections.Generic;

namespace VallaTra
{
    internal partial class ShapeAttributeCollectionClass : ShapeAttributeCollection
    {
        /// <summary>
        /// Owning document; EnsureObject re-checks it when it is set but does not require it.
        /// </summary>
        protected DocumentClass doc;
        /// <summary>
        /// Set only by the shape constructor; when present it decides the owner kind in
        /// GetAttributeClassType.
        /// </summary>
        protected ObleTia.WelnoRex.Shape shape;
        /// <summary>
        /// Set only by the master constructor and consulted only while shape is null.
        /// </summary>
        protected MasterDrawComponentClass masterComponent;
        /// <summary>
        /// Wrapper cache keyed by native attribute ID, created on the first indexed read, so one
        /// wrapper exists per ID.
        /// </summary>
        protected Dictionary<int, ShapeAttribute> attributeList;

        /// <summary>
        /// Leaves shape null, so GetAttributeClassType reports MasterDrawComponent for this
        /// collection.
        /// </summary>
        public ShapeAttributeCollectionClass(DocumentClass doc, MasterDrawComponentClass masterComponent) : base()
        {
            this.doc = doc;
            this.masterComponent = masterComponent;
        }
        /// <summary>
        /// The owner kind is decided later from the shape's runtime type, not here.
        /// </summary>
        public ShapeAttributeCollectionClass(DocumentClass doc, ObleTia.WelnoRex.Shape shape) : base()
        {
            this.doc = doc;
            this.shape = shape;
        }

        /// <summary>
        /// Turns a position into an attribute ID with cdmr and returns the cached wrapper for that
        /// ID, creating one on first use; if position 2 maps to ID 17, every later read of position
        /// 2 returns the same wrapper object.
        /// </summary>
        public override ShapeAttribute this[int index] {
            get {
                unsafe
                {
                    EnsureObject();

                    FeatureAttribute* nativeAttribute;
                    // A draw-component shape reads its attributes from its component definition,
                    // not from a list on the shape itself.
                    if (GetAttributeClassType() == ShapeAttributeClass.AttributeClassType.DrawComponent) {
                        nativeAttribute = GetNativeComponentDefineAttribute();
                    } else {
                        nativeAttribute = GetNativeAttribute();
                    }
                    // With no native list every index is out of range, which agrees with Count
                    // returning 0 in the same case.
                    if (nativeAttribute == null) {
                        throw new ArgumentOutOfRangeException();
                    }
                    // Uses the same bycb bound that Count reports, so valid positions run from 0
                    // to Count - 1.
                    if (index >= 0 && index < Module1.bycb(nativeAttribute, 0))
                    {
                        if (attributeList == null)
                        {
                            attributeList = new Dictionary<int, ShapeAttribute>();
                        }

                        // The cache is keyed by this ID rather than by position, so a wrapper
                        // stays bound to the same attribute when positions shift.
                        int attributeId = Module1.cdmr(nativeAttribute, index, 0);

                        if (attributeList.ContainsKey(attributeId))  // if exists
                        {
                            ShapeAttribute ret = attributeList[attributeId];
                            // Keeps this collection reachable until the native pointer is no
                            // longer needed, so it cannot be collected mid-call.
                            GC.KeepAlive(this);
                            return ret;
                        }

                        {
                            // The new wrapper holds this collection and the ID; IndexOf later
                            // compares that collection by reference.
                            ShapeAttributeClass newAttribute = new ShapeAttributeClass(this, attributeId);   // define a new attribute
                            attributeList.Add(attributeId, newAttribute);
                            GC.KeepAlive(this);
                            return newAttribute;
                        }
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException();
                    }
                }
            }
        }

        /// <summary>
        /// Picks the native list exactly as the indexer does, so the two always agree on the bound.
        /// </summary>
        public override int Count {
            get {
                unsafe {

                    EnsureObject();

                    FeatureAttribute* nativeAttribute;
                    if (GetAttributeClassType() == ShapeAttributeClass.AttributeClassType.DrawComponent) {
                        nativeAttribute = GetNativeComponentDefineAttribute();
                    } else {
                        nativeAttribute = GetNativeAttribute();
                    }
                    if (nativeAttribute == null)
                    {
                        return 0;
                    }
                    int ret = Module1.bycb(nativeAttribute, 0);

                    GC.KeepAlive(this);
                    return ret;
                }
            }
        }

        /// <summary>
        /// EnsureObject runs first so a disposed owner throws instead of returning a stale
        /// document.
        /// </summary>
        public override Document Document {
            get {
                EnsureObject();

                return doc;
            }
        }

        /// <summary>
        /// Only the argument's Name and Value reach the overload, so the result is the attribute
        /// that overload yields, not the argument.
        /// </summary>
        public override ShapeAttribute Add(ShapeAttribute attribute)
        {
            ShapeAttribute ret = Add(attribute.Name, attribute.Value);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Checks run in order: draw-component collections throw NotSupportedException, then null,
        /// then an attribute not found here gives ArgumentException.
        /// </summary>
        public override void Remove(ShapeAttribute attribute)
        {
            EnsureObject();
            if(GetAttributeClassType() == ShapeAttributeClass.AttributeClassType.DrawComponent)
            {
                throw new NotSupportedException();
            }

            if (attribute == null)
            {
                throw new ArgumentNullException();
            }
            int index = IndexOf(attribute);
            if (index < 0)
            {
                throw new ArgumentException();
            }
            RemoveAt(index);
        }

        /// <summary>
        /// Temporary attributes are matched by name; others must belong to this very collection and
        /// are then located natively by their ID with cdmt.
        /// </summary>
        public override int IndexOf(ShapeAttribute attribute)
        {
            EnsureObject();

            unsafe
            {
                if (attribute == null)
                {
                    throw new ArgumentNullException();
                }
                // A nonzero IsTemporaryAttribute result sends the lookup through IndexOfName
                // instead of the ID.
                if (((ShapeAttributeClass)attribute).IsTemporaryAttribute() != 0)
                {
                    int nameIndex = IndexOfName(attribute.Name);
                    GC.KeepAlive(this);
                    return nameIndex;
                }

                // Reference comparison, so an attribute wrapper from another collection gives -1
                // even if an attribute with that ID exists here.
                if (this != ((ShapeAttributeClass)attribute).ShapeAttributes)
                {
                    GC.KeepAlive(this);
                    return -1;
                }

                // A missing native list yields -1 rather than an exception.
                FeatureAttribute* nativeAttribute = GetNativeAttribute();
                if (nativeAttribute == null)
                {
                    return -1;
                }

                int ret = Module1.cdmt(nativeAttribute, ((ShapeAttributeClass)attribute).ID, 0);

                GC.KeepAlive(this);
                return ret;
            }
        }

        /// <summary>
        /// True whenever IndexOfName returns any value other than -1.
        /// </summary>
        public override bool Contains(string name)
        {
            bool ret = (IndexOfName(name) != -1);
            return ret;
        }

        /// <summary>
        /// Null throws ArgumentNullException, empty throws ArgumentException, and a name that is
        /// not found also throws ArgumentException.
        /// </summary>
        public override void RemoveByName(string name)
        {
            EnsureObject();
            if (name == null)
            {
                throw new ArgumentNullException();
            }
            if (name.Length == 0)
            {
                throw new ArgumentException();
            }
            int index = IndexOfName(name);
            // The upper check against Count also rejects a position past the current end of the
            // list.
            if (index >= 0 && index < Count)
            {
                RemoveAt(index);
            }
            else
            {
                throw new ArgumentException();
            }
        }

        /// <summary>
        /// GetType is compared for exact equality, so only an object whose type is exactly
        /// DrawComponentShapeClass counts as DrawComponent; any other shape is Shape. With neither
        /// owner set, ObjectDisposedException is thrown.
        /// </summary>
        public ShapeAttributeClass.AttributeClassType GetAttributeClassType()
        {
            Shape shape = this.shape;
            if (shape != null)
            {
                if (shape.GetType() == typeof(DrawComponentShapeClass))
                {
                    GC.KeepAlive(this);
                    return ShapeAttributeClass.AttributeClassType.DrawComponent;
                }
                else
                {
                    return ShapeAttributeClass.AttributeClassType.Shape;
                }
            }
            else if (masterComponent != null)
            {
                return ShapeAttributeClass.AttributeClassType.MasterDrawComponent;
            }

            throw new ObjectDisposedException("");
        }

        /// <summary>
        /// A null document is tolerated, but there must be a shape or a master component, and that
        /// owner's own EnsureObject must pass.
        /// </summary>
        public void EnsureObject()
        {
            DocumentClass doc = this.doc;
            if (doc != null)
            {
                doc.EnsureObject();     // Just in case null is set by ClearObject or others.
            }
            Shape shape = this.shape;
            if (shape != null)
            {
                ((IShapeClassAdaptor)shape).EnsureObject();     // Shape object needs to be ensured.
            } else {
                MasterDrawComponentClass masterComponent = this.masterComponent;
                if (masterComponent != null)
                {
                    masterComponent.EnsureObject();
                }
                else
                {
                    throw new ObjectDisposedException("");
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Both shape kinds take the feature from the shape adaptor; a master component yields
        /// null, so its attributes are reached through its definition instead.
        /// </summary>
        public unsafe Feature2dBase* GetNativeFeature()
        {
            ShapeAttributeClass.AttributeClassType type = this.GetAttributeClassType();
            switch (type)
            {
                case ShapeAttributeClass.AttributeClassType.Shape:
                    {
                        Feature2dBase* f = ((IShapeClassAdaptor) this.shape).GetNativeFeature();
                        GC.KeepAlive(this);
                        return f;
                    }
                case ShapeAttributeClass.AttributeClassType.DrawComponent:
                    {
                        Feature2dBase* f = ((IShapeClassAdaptor) this.shape).GetNativeFeature();
                        GC.KeepAlive(this);
                        return f;
                    }

                case ShapeAttributeClass.AttributeClassType.MasterDrawComponent:
                    {
                        GC.KeepAlive(this);
                        return null;
                    }
                default:
                    {
                        return null;
                    }
            }  // switch
        }

        /// <summary>
        /// Shape uses bybr on the feature, DrawComponent passes the feature as a
        /// DrawComponent2dFeature to bycr, and MasterDrawComponent applies bych to the definition
        /// found by the master's ID; a null at any step is returned as null.
        /// </summary>
        public unsafe FeatureAttribute* GetNativeAttribute()
        {
            ShapeAttributeClass.AttributeClassType type = this.GetAttributeClassType();
            switch (type)
            {
                case ShapeAttributeClass.AttributeClassType.Shape:
                case ShapeAttributeClass.AttributeClassType.DrawComponent:
                    {
                        Feature2dBase* f = this.GetNativeFeature();
                        if (f == null)
                        {
                            return null;
                        }

                        if (type == ShapeAttributeClass.AttributeClassType.Shape)
                        {
                            FeatureAttribute* a = Module1.bybr(f);
                            GC.KeepAlive(this);
                            return a;
                        }
                        else
                        {
                            return Module1.bycr((DrawComponent2dFeature*)f);
                        }
                    }

                case ShapeAttributeClass.AttributeClassType.MasterDrawComponent:
                    {
                        DrawComponent2dFeatureDefine* def = this.masterComponent.GetNativeDrawComponent();
                        if (def == null)
                        {
                            GC.KeepAlive(this);
                            return null;
                        }
                        FeatureAttribute* a = Module1.bych(def);
                        return a;
                    }

                default:
                    {
                        GC.KeepAlive(this);
                        return null;
                    }
            }  // switch
        }

        /// <summary>
        /// Returns null unless this is a draw-component shape whose native feature is of type
        /// eComponent. It then looks up a definition in the document's table with bydc using the
        /// bycq value of the feature, the same bydc and bych calls GetNativeDrawComponent and the
        /// master path use with the master's ID.
        /// </summary>
        public unsafe FeatureAttribute* GetNativeComponentDefineAttribute()
        {
            if (this.GetAttributeClassType() != ShapeAttributeClass.AttributeClassType.DrawComponent)
            {
                return null;
            }
            Feature2dBase* shape = this.GetNativeFeature();
            if (shape == null)
            {
                return null;
            }
            if (Module1.bwya(shape) != FeatureType.eComponent)
            {
                GC.KeepAlive(this);
                return null;
            }
            Draw2dDocument* doc = GetNativeDrawDocument();
            if (doc == null)
            {
                return null;
            }
            // byci yields the document's definition table, which is searched with the value bycq
            // reads from the component feature.
            DrawComponent2dFeatureDefine* define = Module1.bydc(Module1.byci(doc), Module1.bycq((DrawComponent2dFeature*)shape));
            if (define == null)
            {
                GC.KeepAlive(this);
                return null;
            }
            FeatureAttribute* ret = Module1.bych(define);
            return ret;
        }

        /// <summary>
        /// Null for a collection that belongs to a master component; no EnsureObject is done here.
        /// </summary>
        public ObleTia.WelnoRex.Shape Shape {
            get { return shape; }
        }

    }

    internal partial class MasterDrawComponentClass : MasterDrawComponent
    {
        /// <summary>
        /// Cleared by ClearObject, after which EnsureObject throws on every guarded member.
        /// </summary>
        protected DocumentClass doc;
        /// <summary>
        /// Key into the native definition table; the definition pointer is looked up again on each
        /// call rather than stored.
        /// </summary>
        protected int componentId;
        /// <summary>
        /// Created lazily by Attributes with this object as owner.
        /// </summary>
        protected ShapeAttributeCollectionClass attributes = null;
        protected MasterDrawComponentShapeItemCollectionClass shapes = null;
        /// <summary>
        /// Shared by DrawingInEdit and BeginEdit; whichever runs first creates it and neither
        /// rebuilds it afterwards.
        /// </summary>
        protected EditingMasterDrawComponentClass drawingInEdit = null;

        public MasterDrawComponentClass(DocumentClass doc, int componentId) : base()
        {
            this.doc = doc;
            this.componentId = componentId;
        }

        public override int ID {
            get {
                EnsureObject();
                return componentId;
            }
        }

        public override MasterDrawComponentShapeItemCollection Shapes {
            get {
                EnsureObject();
                if (shapes == null)
                {
                    shapes = new MasterDrawComponentShapeItemCollectionClass(this);
                }
                return shapes;
            }
        }

        /// <summary>
        /// A nonzero cata result for this component ID counts as in use.
        /// </summary>
        public override bool IsInUse {
            get {
                unsafe
                {
                    EnsureObject();
                    bool ret = (Module1.cata(GetNativeDrawDocument(), componentId) != 0);
                    GC.KeepAlive(this);
                    return ret;
                }
            }
        }

        public override Document Document {
            get {
                EnsureObject();
                return doc;
            }
        }

        /// <summary>
        /// Passing this makes the collection report MasterDrawComponent as its owner kind.
        /// </summary>
        public override ShapeAttributeCollection Attributes {
            get {
                EnsureObject();
                if (attributes == null)
                {
                    attributes = new ShapeAttributeCollectionClass(doc, this);
                }
                return attributes;
            }
        }

        /// <summary>
        /// Returns null when casz gives zero for this ID; otherwise it returns the cached wrapper,
        /// built once from the bxoi value of the definition at that time.
        /// </summary>
        public override EditingMasterDrawComponent DrawingInEdit {
            get {
                unsafe
                {
                    EnsureObject();
                    if (Module1.casz(GetNativeDrawDocument(), componentId) == 0)
                    {
                        GC.KeepAlive(this);
                        return null;
                    }

                    DrawComponent2dFeatureDefine* define = GetNativeDrawComponent();

                    if (drawingInEdit == null)
                    {
                        DocumentClass doc = this.doc;
                        drawingInEdit = new EditingMasterDrawComponentClass(doc, Module1.bxoi((DrawingFeatureBase*)define));
                    }
                    GC.KeepAlive(this);
                    return drawingInEdit;
                }
            }
        }

        /// <summary>
        /// A nonzero casa value on the definition reads as true.
        /// </summary>
        public override bool AttributePrompt {
            get 
            {
                unsafe
                {
                    EnsureObject();
                    bool ret = (Module1.casa(GetNativeDrawComponent()) != 0);
                    GC.KeepAlive(this);
                    return ret;
                }
            }
            // Maps the flag to 1 or 0 and returns early when casa already holds it, so setting
            // true on a flag of 1 makes no native call; otherwise casx rewrites the definition
            // with its current attribute list, and a zero result throws InvalidOperationException.
            set 
            {
                unsafe
                {
                    EnsureObject();
                    int valueFlag = (value ? 1 : 0);

                    Draw2dDocument* doc = GetNativeDrawDocument();
                    DrawComponent2dFeatureDefine* define = GetNativeDrawComponent();
                    if (Module1.casa(define) == valueFlag)
                    {
                        GC.KeepAlive(this);
                        return;
                    }
                    int redefineError = Module1.casx(doc, componentId, Module1.bych(define), valueFlag, 0);
                    if (redefineError == 0)
                    {
                        throw new InvalidOperationException();
                    }
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// The position of this ID in the definition table, as casq reports it.
        /// </summary>
        public override int Index { 
            get 
            {
                unsafe
                {
                    EnsureObject();
                    int index = Module1.casq(GetNativeDrawComponentTable(), componentId);
                    GC.KeepAlive(this);
                    return index;
                }
            }
            // Accepts 0 to byqn(table) - 1; with byqn at 5, values 0 to 4 are passed to casr and 5
            // throws ArgumentOutOfRangeException. A zero casr result throws
            // InvalidOperationException.
            set 
            {
                unsafe
                {
                    EnsureObject();
                    Draw2dDocument* doc = GetNativeDrawDocument();
                    DrawComponent2dFeatureDefineTable* table = GetNativeDrawComponentTable();

                    if (value >= 0 && value < Module1.byqn(table))
                    {
                        int redefineResult = Module1.casr(doc, componentId, value);
                        if (redefineResult == 0)
                        {
                            throw new InvalidOperationException();
                        }
                        GC.KeepAlive(this);
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException();
                    }
                }   // unsafe
            }
        }

        /// <summary>
        /// Returns null when bzkx yields no definition; otherwise the shared editing wrapper,
        /// created only if DrawingInEdit has not already made it.
        /// </summary>
        public override EditingMasterDrawComponent BeginEdit()
        {
            unsafe
            {
                EnsureObject();
                DrawComponent2dFeatureDefine* ret = Module1.bzkx(GetNativeDrawDocument(), componentId, 1, 1);
                if (ret == null)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                if (drawingInEdit == null)
                {
                    DocumentClass doc = this.doc;
                    drawingInEdit = new EditingMasterDrawComponentClass(doc, Module1.bxoi((DrawingFeatureBase*)ret));
                }
                GC.KeepAlive(this);
                return drawingInEdit;
            }
        }

        /// <summary>
        /// drawingInEdit is not cleared here, so a later BeginEdit or DrawingInEdit returns the
        /// same wrapper.
        /// </summary>
        public override void EndEdit()
        {
            unsafe
            {
                EnsureObject();
                Module1.canp(GetNativeDrawDocument(), componentId);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Goes through the Index setter, so the same range and failure checks apply.
        /// </summary>
        public override void MoveTo(int index)
        {
            EnsureObject();
            this.Index = index;
        }


        /// <summary>
        /// Null when the document has no native drawing document.
        /// </summary>
        public unsafe DrawComponent2dFeatureDefineTable* GetNativeDrawComponentTable()
        {
            Draw2dDocument* doc = GetNativeDrawDocument();
            if (doc == null)
            {
                return null;
            }
            DrawComponent2dFeatureDefineTable* ret = Module1.byci(doc);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Null if either the table or this ID's entry is missing; EnsureObject treats that as
        /// disposed.
        /// </summary>
        public unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponent()
        {
            DrawComponent2dFeatureDefineTable* table = GetNativeDrawComponentTable();
            if (table == null)
            {
                return null;
            }
            DrawComponent2dFeatureDefine* define = Module1.bydc(table, componentId);
            GC.KeepAlive(this);
            return define;
        }

        /// <summary>
        /// Throws when the document is cleared or when the definition for componentId can no longer
        /// be found.
        /// </summary>
        public unsafe void EnsureObject()
        {
            DocumentClass doc = this.doc;
            if (doc == null)
            {
                throw new ObjectDisposedException("");
            }
            doc.EnsureObject();

            if (this.GetNativeDrawComponent() == null)
            {
                throw new ObjectDisposedException("");
            }
        }

        /// <summary>
        /// Only the document reference is dropped; cached collections stay, but every member that
        /// calls EnsureObject now throws.
        /// </summary>
        public void ClearObject()
        {
            doc = null;
        }
    }
}
