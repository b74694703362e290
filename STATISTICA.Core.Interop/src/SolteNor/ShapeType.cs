/*
 * Lists the shape kinds sent to and read from ShapeParameters.Type.
 */
namespace SolteNor {
    public enum ShapeType {
        scgRectangleShape = 0,
        scgRoundRectangleShape = 1,
        scgEllipseShape = 2,
        scgArcShape = 3,
        scgLinesShape = 4,
    }
}
