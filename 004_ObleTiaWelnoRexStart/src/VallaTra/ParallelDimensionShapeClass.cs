/*
 * Linear dimension shape whose properties all come from LinearDimensionShapeBase2.
 */
namespace VallaTra {
internal class ParallelDimensionShapeClass : LinearDimensionShapeBase2 {
   public ParallelDimensionShapeClass ()
   {
   }
}
}
