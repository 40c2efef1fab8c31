/*
 * Where the graph puts the time label of its X axis: inside the plot near its top or near its
 * bottom.
 */
namespace SolbeRex
{
    enum X_axis_labels_location
    {
        inside_upper,
        inside_lower,
    }
}
