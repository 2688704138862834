/*
 * Checks that doubles and 2D points are finite and throws ArgumentException on the first value
 * that is not, so callers can reject bad input before it reaches native code. A null array passes
 * without any check.
 */
using System;
using ObleTia.WelnoRex.Geometry;
namespace VallaTra {
internal class ApiUtility {

protected ApiUtility() {
}

public static void EnsureFiniteValue(Point2d[] points) {
if (points != null) {
for (int i = 0; i < points.Length;) {
EnsureFiniteValue(points[i]);
i++;
continue;
}
}
}

public static void EnsureFiniteValue(Point2d point) {
// A zero result from _finite on either coordinate is treated as not finite and rejects the whole
// point.
if (NativeMethods._finite(point.X) == 0 || NativeMethods._finite(point.Y) == 0) {
throw new ArgumentException();
}
}

public static void EnsureFiniteValue(double[] values) {
if (values != null) {
for (int i = 0; i < values.Length; i++) {
double value = values[i];
if (NativeMethods._finite(value) == 0) {
throw new ArgumentException();
}
}
}
}

public static void EnsureFiniteValue(double value) {
if (NativeMethods._finite(value) == 0) {
throw new ArgumentException();
}
}
}
}
