ActiveDocument.LayerTable.CurrentLayer.Name = "Second";
