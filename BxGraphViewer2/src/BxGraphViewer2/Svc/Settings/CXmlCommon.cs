/*
 * Writes a color as R, G and B child elements and reads it back, and turns saved strings into
 * drawing-engine enum values, keeping a fixed default when parsing fails.
 */
using System;
using System.Drawing;
using System.Xml;

namespace BxGraphViewer2.Svc.Settings
{
public class CXmlCommon
{
public static void OutColor( XmlWriter writer, Color color)
{
writer.WriteElementString( "R", color.R.ToString() );
writer.WriteElementString( "G", color.G.ToString() );
writer.WriteElementString( "B", color.B.ToString() );
}

/// <summary>
/// Expects the reader on the R start tag; each element takes Read into its text, then Read past the
/// end tag onto the next start tag, so elements must sit directly after each other. A missing
/// component stays 0, and the reader ends on B's end tag.
/// </summary>
public static Color CnvColor( XmlReader reader)
{
int r = 0;
int g = 0;
int b = 0;
if( "R" == reader.Name)
{
reader.Read();
// int.Parse throws on non-numeric text, and FromArgb throws for values outside 0 to 255.
r = int.Parse( reader.Value);
reader.Read();
reader.Read();
}
if( "G" == reader.Name)
{
reader.Read();
g = int.Parse( reader.Value);
reader.Read();
reader.Read();
}
if( "B" == reader.Name)
{
reader.Read();
b = int.Parse( reader.Value);
reader.Read();
}
return Color.FromArgb( r, g, b);
}

public static DrawingEngine.EAxisYNum CnvAxisYNum(string str)
{
DrawingEngine.EAxisYNum num = DrawingEngine.EAxisYNum.None;
try
{
// Enum.Parse is case-sensitive here; null or unknown names are swallowed, leaving None.
num = (DrawingEngine.EAxisYNum)Enum.Parse( typeof(DrawingEngine.EAxisYNum), str);
}
catch
{
}

return num;
}


public static DrawingEngine.EAxisType CnvAxisType(string str)
{
DrawingEngine.EAxisType type = DrawingEngine.EAxisType.Y_None;
try
{
type = (DrawingEngine.EAxisType)Enum.Parse( typeof(DrawingEngine.EAxisType), str);
}
catch
{
}

return( type);
}


public static DrawingEngine.ETimeUnit CnvTimeUnit(string str)
{
DrawingEngine.ETimeUnit unit = DrawingEngine.ETimeUnit.S;
try
{
unit = (DrawingEngine.ETimeUnit)Enum.Parse( typeof(DrawingEngine.ETimeUnit), str);
}
catch
{
}

return( unit);
}

public static DrawingEngine.ECapacityUnit CnvVolumeMassUnit(string str)
{
DrawingEngine.ECapacityUnit unit = DrawingEngine.ECapacityUnit.None;
try
{
unit = (DrawingEngine.ECapacityUnit)Enum.Parse( typeof(DrawingEngine.ECapacityUnit), str);
}
catch
{
}
return( unit);
}


public static DrawingEngine.ECurrentPolarity CnvCurrentPolarity(string str)
{
DrawingEngine.ECurrentPolarity polarity = DrawingEngine.ECurrentPolarity.ChgUp_DisDown;
try
{
polarity = (DrawingEngine.ECurrentPolarity)Enum.Parse( typeof( DrawingEngine.ECurrentPolarity), str);
}
catch
{
}
return( polarity);
}
}
}
