/*
 * Exposes one native layer, identified by an integer id inside a DocumentClass, as a managed
 * Layer. Members first call EnsureObject. They then reach the native draw document, its layer
 * table and the layer's feature by id. Getters read values from the feature, and setters write
 * through document-level calls keyed by the id, throwing InvalidOperationException when a call
 * returns 0. The bxok test on the feature splits group layers from ordinary ones and decides which
 * members apply. ClearObject detaches the wrapper, after which members guarded by EnsureObject
 * throw ObjectDisposedException.
 */
using System;
using ObleTia.WelnoRex;
using Document = ObleTia.WelnoRex.Document;

namespace VallaTra {
	internal partial class LayerItemClass : Layer {
		/// <summary>
		/// Owning document; ClearObject sets it to null, and EnsureObject then throws
		/// ObjectDisposedException, so guarded members stop working.
		/// </summary>
		protected DocumentClass doc;
		/// <summary>
		/// Native layer id used for every lookup and call; 0 is the empty layer (see IsEmpty), most
		/// getters also treat -1 as having no native properties, while setters reject only 0.
		/// </summary>
		protected int layerId;
		/// <summary>
		/// Created lazily by ChildLayers the first time a group layer is asked for its children,
		/// then reused for later calls.
		/// </summary>
		protected LayerItemCollectionClass childLayers;

		/// <summary>
		/// Stores the document and id only; nothing is checked against native data until a member
		/// calls EnsureObject.
		/// </summary>
		public LayerItemClass(DocumentClass doc, int layerId) {
			this.doc = doc;
			this.layerId = layerId;
		}

		public override int ID {
			get {
				EnsureObject();
				return layerId;
			}
		}

		//プロパティIsEmpty
		public override bool IsEmpty {
			get {
				EnsureObject();
				return layerId == 0;
			}
		}

		//プロパティIsGroup
		public unsafe override bool IsGroup {
			get {
				EnsureObject();
				Module.LayerFeature *feature = GetNativeLayerFeature();
				// A null feature short-circuits to false before bxok is called; other members use
				// this same bxok test to tell groups from ordinary layers.
				if(feature != null && Module.bxok(feature) != 0) {
					return true;
				}
				return false;
			}
		}

		//プロパティIsCurrent
		public unsafe override bool IsCurrent {
			get {
				EnsureObject();
				// Ids 0 and -1 return false without any native lookup.
				if(layerId == 0 || layerId == -1) { 
					return false; 
				}
				Module.LayerFeature *feature = GetNativeLayerFeature();
				// Groups are never reported as current.
				if(Module.bxok(feature) != 0) {
					return false;
				}

				Module.Draw2dDocument *dr = GetNativeDrawDocument();
				// The layer is current when the value cbaf reads from its feature equals the value
				// bxkp reads from the draw document.
				return Module.cbaf(feature) == Module.bxkp(dr);
			}
		}

		//プロパティColor
		public unsafe override ColorItem Color {
			get {
				EnsureObject();
				if(layerId == 0 || layerId == -1) {
					return null;
				}
				Module.LayerFeature *feature = GetNativeLayerFeature();
				if(Module.bxok(feature) != 0) {
					return null;
				}

				// The number read from the feature is resolved through this document's color
				// collection, so the returned item belongs to doc.
				int n = Module.bxqy(feature);
				return doc.Colors.GetColorByNumber(n);
			}

			set {
				EnsureObject();
				if(layerId == 0) {
					throw new NotSupportedException();
				}
				if(value == null) {
					throw new ArgumentNullException();
				}
				// Values flagged IsLayerColor are refused, so a layer can't be given that kind of
				// color.
				if(value.IsLayerColor) {
					throw new ArgumentException();
				}
				Module.Draw2dDocument *dr = GetNativeDrawDocument();
				int n = value.Number;
				// The number is narrowed to short for the native call; a zero result becomes
				// InvalidOperationException, as in the other setters.
				int hr = Module.cbjw(dr, layerId, (short)n, RcBool.True);
				if(hr == 0) {
					throw new System.InvalidOperationException();
				}
			}
		}

		//プロパティLinetype
		public unsafe override LinetypeItem Linetype {
			get {
				EnsureObject();
				if(layerId == 0 || layerId == -1) {
					return null;
				}
				Module.LayerFeature *feature = GetNativeLayerFeature();
				if(Module.bxok(feature) != 0) {
					return null;
				}

				int n = Module.bxqz(feature);
				return doc.Linetypes.GetLinetypeByNumber(n);
			}

			set {
				EnsureObject();
				if(layerId == 0) {
					throw new NotSupportedException();
				}
				if(value == null) {
					throw new ArgumentNullException();
				}
				if(value.IsLayerLinetype) {
					throw new ArgumentException();
				}
				short n = (short)value.Number;
				// A linetype from another document carries that document's number, so it is passed
				// through ccqp with this document's draw document first and the other's second; -1
				// back from ccqp is rejected, and numbers 0 and -1 are passed unchanged.
				if(value.Document != doc) {
					Module.Draw2dDocument *dr1 = (Module.Draw2dDocument*)((DocumentClass)value.Document).GetNativeDrawDocument();
					Module.Draw2dDocument *dr2 = (Module.Draw2dDocument*)doc.GetNativeDrawDocument();
					if(n != -1 && n != 0) {
						n = Module.ccqp(dr2, dr1, n);
						if(n == -1) {
							throw new ArgumentException();
						}
					}
				}
				Module.Draw2dDocument *dr = GetNativeDrawDocument();
				int hr = Module.cbjv(dr, layerId, n, RcBool.True);
				if(hr == 0) {
					throw new System.InvalidOperationException();
				}
			}
		}

		//プロパティLinewidth
		public unsafe override LinewidthItem Linewidth {
			get {
				EnsureObject();
				if(layerId == 0 || layerId == -1) {
					return null;
				}
				Module.LayerFeature *feature = GetNativeLayerFeature();
				if(Module.bxok(feature) != 0) {
					return null;
				}

				int n = Module.bxra(feature);
				return doc.Linewidths.GetLinewidthByNumber(n);
			}

			set {
				EnsureObject();
				if(layerId == 0) {
					throw new NotSupportedException();
				}
				if(value == null) {
					throw new ArgumentNullException();
				}
				if(value.IsLayerLinewidth) {
					throw new ArgumentException();
				}
				Module.Draw2dDocument *dr = GetNativeDrawDocument();
				int n = value.Number;
				int hr = Module.cbju(dr, layerId, (short)n, RcBool.True);
				if(hr == 0) {
					throw new System.InvalidOperationException();
				}
			}
		}

		//プロパティDisplayOrder
		public override unsafe int DisplayOrder {
			get {
				EnsureObject();
				if(layerId == 0 || layerId == -1) {
					throw new NotSupportedException();
				}
				// Groups have no display order and throw instead of returning a value.
				if(Module.bxok(GetNativeLayerFeature()) != 0) {
					throw new NotSupportedException();
				}
				return Module.cdjk(GetNativeLayerTable(), layerId);
			}
		}

		//プロパティEditable
		public unsafe override bool Editable {
			get {
				EnsureObject();
				if(layerId == 0 || layerId == -1) {
					throw new NotSupportedException();
				}
				Module.LayerFeature *feature = GetNativeLayerFeature();
				// Editable, Visible, State, DisplayOrder and PrintColorMode throw
				// NotSupportedException for groups, while Color, Linetype, Linewidth and
				// PrintColor return null instead.
				if(Module.bxok(feature) != 0) {
					throw new NotSupportedException();
				}
				return Module.cdjh(feature) != 0;
			}
		}

		//プロパティVisible
		public unsafe override bool Visible {
			get {
				EnsureObject();
				if(layerId == 0 || layerId == -1) {
					throw new NotSupportedException();
				}
				Module.LayerFeature *feature = GetNativeLayerFeature();
				if(Module.bxok(feature) != 0) {
					throw new NotSupportedException();
				}
				return Module.cbln(feature) != 0;
			}
		}

		//プロパティPrintable
		public unsafe override bool Printable {
			get {
				EnsureObject();
				if(layerId == 0 || layerId == -1) {
					throw new NotSupportedException();
				}
				Module.LayerFeature *feature = GetNativeLayerFeature();
				// Ordinary layers read the flag from their feature; groups fall back to a table
				// lookup by id compared against RcBool.True.
				if(Module.bxok(feature) == 0) {
					return Module.bxrc(feature) != 0;
				}
				return Module.cbkb(GetNativeLayerTable(), layerId) == RcBool.True;
			}
			set {
				EnsureObject();
				if(layerId == 0) {
					throw new NotSupportedException();
				}
				// Only id 0 is refused here; the id goes straight to cbix, and a zero result
				// throws.
				int hr = Module.cbix(GetNativeDrawDocument(), layerId, value ? RcBool.True : RcBool.False);
				if(hr == 0) {
					throw new System.InvalidOperationException();
				}
			}
		}

		//プロパティHide
		public unsafe override bool Hide {
			get {
				EnsureObject();
				if(layerId == 0 || layerId == -1) {
					throw new NotSupportedException();
				}
				Module.LayerFeature *feature = GetNativeLayerFeature();
				if(Module.bxok(feature) == 0) {
					return Module.bxrb(feature) != 0;
				}
				// Same split as Printable: feature value for ordinary layers, table lookup for
				// groups.
				return Module.cbkc(GetNativeLayerTable(), layerId) == RcBool.True;
			}
			set {
				EnsureObject();
				if(layerId == 0) {
					throw new NotSupportedException();
				}
				int hr = Module.cbiy(GetNativeDrawDocument(), layerId, value ? RcBool.True : RcBool.False, RcBool.True);
				if(hr == 0) {
					throw new System.InvalidOperationException();
				}
			}
		}

		//プロパティState
		public unsafe override ShapeState State {
			get {
				EnsureObject();
				if(layerId == 0 || layerId == -1) {
					throw new NotSupportedException();
				}
				Module.LayerFeature *feature = GetNativeLayerFeature();
				if(Module.bxok(feature) != 0) {
					throw new NotSupportedException();
				}
				Module.LayerFeatureState n = Module.bxwc(feature);
				// Starts at Fix, so any native state other than the three listed maps to Fix;
				// Active gives On and Inactive gives Off.
				ShapeState state = ShapeState.Fix;
				if(n == Module.LayerFeatureState.LayerFeatureState_Active) {
					state = ShapeState.On;
				} else if(n == Module.LayerFeatureState.LayerFeatureState_Inactive) {
					state = ShapeState.Off;
				} else if(n == Module.LayerFeatureState.LayerFeatureState_Locked) {
					state = ShapeState.Fix;
				}

				return state;
			}
			set {
				EnsureObject();
				if(layerId == 0) {
					throw new NotSupportedException();
				}
				Module.Draw2dDocument *dr = GetNativeDrawDocument();

				// Defaults to Locked, so a ShapeState outside On, Off and Fix is written as
				// Locked.
				Module.LayerFeatureState state = Module.LayerFeatureState.LayerFeatureState_Locked;
				if(value == ShapeState.On) {
					state = Module.LayerFeatureState.LayerFeatureState_Active;
				} else if(value == ShapeState.Off) {
					state = Module.LayerFeatureState.LayerFeatureState_Inactive;
				} else if(value == ShapeState.Fix) {
					state = Module.LayerFeatureState.LayerFeatureState_Locked;
				}
				int hr = Module.cbiw(dr, layerId, state, RcBool.True);
				if(hr == 0) {
					throw new System.InvalidOperationException();
				}
			}
		}

		//プロパティChildLayers
		public unsafe override LayerCollection ChildLayers {
			get {
				EnsureObject();
				if(layerId == 0) {
					return null;
				}
				// Only groups get a child collection; ordinary layers return null, as does the
				// empty layer with id 0.
				if(Module.bxok(GetNativeLayerFeature()) != 0) {
					if(childLayers == null) {
						childLayers = new LayerItemCollectionClass(this);
					}
					return childLayers;
				}
				return null;
			}
		}

		//プロパティParetLayer
		public override Layer ParetLayer {
			get {
				// Forwards to ParentLayer, so both names return the same result.
				return ParentLayer;
			}
		}

		//プロパティParentLayer
		public override unsafe Layer ParentLayer {
			get {
				EnsureObject();
				if(layerId == 0) {
					return null;
				}
				Module.LayerFeatureTable *table = GetNativeLayerTable();
				// cblg gives the parent id, which the document's layer table turns back into a
				// Layer object.
				int parentID = Module.cblg(table, layerId);
				return doc.LayerTable.GetLayerByID(parentID);
			}
		}

		//プロパティPrintColorMode
		public override unsafe LayerPrintColorMode PrintColorMode {
			get {
				EnsureObject();
				if(layerId == 0 || layerId == -1) {
					throw new NotSupportedException();
				}
				Module.LayerFeature *feature = GetNativeLayerFeature();
				if(Module.bxok(feature) != 0) {
					throw new NotSupportedException();
				}
				// The native value is cast straight to the managed enum, so the two enums must
				// keep matching numeric values.
				return (LayerPrintColorMode)Module.bxrd(feature);
			}
			set {
				EnsureObject();
				if(layerId == 0) {
					throw new NotSupportedException();
				}
				int hr = Module.cbjt(GetNativeDrawDocument(), layerId, (Module.LayerPrintColorMode)value);
				if(hr == 0) {
					throw new System.InvalidOperationException();
				}
			}
		}

		//プロパティPrintColor
		public override unsafe ColorItem PrintColor {
			get {
				EnsureObject();
				if(layerId == 0 || layerId == -1) {
					return null;
				}
				Module.LayerFeature *feature = GetNativeLayerFeature();
				if(Module.bxok(feature) != 0) {
					return null;
				}

				int n = Module.bxre(feature);
				return doc.Colors.GetColorByNumber(n);
			}
			set {
				EnsureObject();
				if(layerId == 0) {
					throw new NotSupportedException();
				}
				if(value == null) {
					throw new ArgumentNullException();
				}
				if(value.IsLayerColor) {
					throw new ArgumentException();
				}
				Module.Draw2dDocument *dr = GetNativeDrawDocument();
				int n = value.Number;
				int hr = Module.cbjs(dr, layerId, (short)n);
				if(hr == 0) {
					throw new System.InvalidOperationException();
				}
			}
		}



		//プロパティDocument
		public override Document Document {
			get {
				EnsureObject();
				return doc;
			}
		}

		//プロパティIsInUse
		public unsafe override bool IsInUse {
			get {
				EnsureObject();
				// This query passes ids 0 and -1 through to cdjj without a special case, unlike
				// most other properties.
				return Module.cdjj(GetNativeDrawDocument(), layerId) != 0;
			}
		}

		//メソッドMoveLayer
		public unsafe override void MoveLayer(Layer parent, int index) {
			EnsureObject();
			if(parent == null) {
				throw new ArgumentNullException();
			}
			((LayerItemClass)parent).EnsureObject();
			// The parent is checked for being a group before its children are counted, since
			// ChildLayers returns null for a non-group.
			if(!parent.IsGroup) {
				throw new ArgumentException();
			}
			LayerItemCollectionClass collection = (LayerItemCollectionClass)parent.ChildLayers;
			// index must name an existing child slot: a group with 3 children accepts 0, 1 or 2
			// and rejects 3 or -1.
			if(index >= 0 && index < collection.Count) {
				Module.cdji(GetNativeDrawDocument(), ID, parent.ID, index, RcBool.True);
			} else {
				throw new ArgumentException();
			}
		}

		//メソッドMoveAfter
		public unsafe override void MoveAfter(Layer layer) {
			EnsureObject();
			if(layer == null) {
				throw new ArgumentNullException();
			}
			((LayerItemClass)layer).EnsureObject();
			// Places this layer relative to the given one through cbja; MoveBefore mirrors this
			// with cbjb.
			Module.cbja(GetNativeDrawDocument(), ID, layer.ID, RcBool.True);
		}

		//メソッドMoveBefore
		public unsafe override void MoveBefore(Layer layer) {
			EnsureObject();
			if(layer == null) {
				throw new ArgumentNullException();
			}
			((LayerItemClass)layer).EnsureObject();
			Module.cbjb(GetNativeDrawDocument(), ID, layer.ID, RcBool.True);
		}

		//メソッドMoveInto
		public unsafe override void MoveInto(Layer layer) {
			EnsureObject();
			if(layer == null) {
				throw new ArgumentNullException();
			}
			((LayerItemClass)layer).EnsureObject();
			if(!layer.IsGroup) {
				throw new ArgumentException();
			}
			// Passes -1 as the index, whereas MoveLayer passes a position checked against the
			// child count.
			Module.cbiz(GetNativeDrawDocument(), ID, layer.ID, -1, RcBool.True);
		}


		//メソッドGetNativeLayerTable
		public unsafe Module.LayerFeatureTable* GetNativeLayerTable() {
			Module.Draw2dDocument *dr = GetNativeDrawDocument();
			// A missing draw document yields a null table rather than an exception, and
			// GetNativeLayerFeature passes that null on.
			if(dr == null) {
				return (Module.LayerFeatureTable*)0;
			}
			return Module.bxjw(dr);
		}

		//メソッドGetNativeLayerFeature
		public unsafe Module.LayerFeature* GetNativeLayerFeature() {
			Module.LayerFeatureTable *table = GetNativeLayerTable();
			if(table == null) {
				return (Module.LayerFeature*)0;
			}
			// bxol looks the feature up by id; EnsureObject treats a null result for a nonzero id
			// as a disposed layer.
			return Module.bxol(table, layerId);
		}

		//メソッドEnsureObject：オブジェクトの存在をチェックする
		public unsafe void EnsureObject() {
			// Checks run in order: detached wrapper, then the document's own check, then whether
			// the native layer still exists.
			if(doc == null) {
				throw new ObjectDisposedException("");
			}
			doc.EnsureObject();
			// Id 0 skips the feature lookup, so the empty layer stays valid as long as its
			// document does.
			if(layerId != 0 && GetNativeLayerFeature() == null) {
				throw new ObjectDisposedException("");
			}
		}

		//メソッドClearObject:処理対象ネイティブオブジェクトをクリアする
		public void ClearObject() {
			// Only doc is cleared; layerId and childLayers stay, but every later EnsureObject call
			// throws ObjectDisposedException.
			doc = null;
		}
	}
}
