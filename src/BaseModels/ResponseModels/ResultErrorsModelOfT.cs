/*
 * Adds a typed Data payload to the success-and-errors result envelope.
 */
namespace BaseModels.ResponseModels;
public class ResultErrorsModel<T> : ResultErrorsModel
{
    public T Data { get; set; }
}
