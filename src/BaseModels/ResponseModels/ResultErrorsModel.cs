/*
 * Result envelope with a success flag and error messages; derived types add data.
 */
namespace BaseModels.ResponseModels;
public class ResultErrorsModel
{
    public bool Success { get; set; }
    public List<string> Errors { get; set; }
}
