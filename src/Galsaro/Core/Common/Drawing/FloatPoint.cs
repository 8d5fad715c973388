/*
 * Mutable value pair of double X and Y coordinates, copied on assignment.
 */
using System.Runtime.CompilerServices;

namespace Galsaro.Core.Common.Drawing
{
  public struct FloatPoint
  {
    public double X;
    public double Y;
  }
}
