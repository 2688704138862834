Layer layer = ActiveDocument.LayerTable.CurrentLayer;
layer.Name = "A";
{
    layer.Name = "B";
}
layer.Name += "C";
{
    layer.Name += "D";
}
