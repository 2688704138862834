ActiveDocument.LayerTable.CurrentLayer.Name = "Extra";
