ActiveDocument.LayerTable.CurrentLayer.Name = "First";
