Document document = Application.ActiveDocument;
Console.WriteLine(document.LayerTable.CurrentLayer.Name + ", " + document.Drawings.Count + " drawing");
