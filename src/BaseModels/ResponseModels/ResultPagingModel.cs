/*
 * Paged result: Data plus the page number, page size and a total count.
 */
namespace BaseModels.ResponseModels;
public class ResultPagingModel<T> : ResultErrorsModel<T>
{
    public int Page { get; set; }
    public int PageSize { get; set; }
    public int Total { get; set; }
}
