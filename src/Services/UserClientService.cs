/*
 * Looks up accounts for the current token holder, either one profile by Id or a searched page of
 * profiles, through the base class GET helper.
 */
using BaseModels.Interfaces;
using BaseModels.ResponseModels;
using PelroTia.ServiceClient.Manager;
using PelroTia.ServiceModels.ResponseModels;

namespace PelroTia.ServiceClient.Services;
public class UserClientService : BaseCientService
{
    public UserClientService(IAuthenTokenAndPage authenTokenAndPage) : base(authenTokenAndPage)
    {
    }

    public ResultErrorsModel<ProfileResponseModel> Get(long Id)
    {
        return Get<ResultErrorsModel<ProfileResponseModel>>(ManageAPIUrl.UrlGet, new { Id });
    }
    public ResultPagingModel<List<ProfileResponseModel>> GetCollections(string searchText, int page = 1, int pageSize = 20)
    {
        // Page and page size default to 1 and 20 and are sent in the query object along with the
        // search text.
        return Get<ResultPagingModel<List<ProfileResponseModel>>>(ManageAPIUrl.UrlCollections, new { searchText, page, pageSize });
    }
}
