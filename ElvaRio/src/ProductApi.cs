/*
 * Lists the products of a package, with the package id appended to the URL path, through
 * ApiHelper.GetRet.
 */
using System;
using System.Collections.Generic;
using GarvedexEntity;
using Newtonsoft.Json;

namespace ElvaRio
{
    /// <summary>
    /// 产品
    /// </summary>
    public static class ProductApi
    {
        public static RetEntity<IList<ProductEntity>> GetProductListByPackageId(String packageId, String token)
        {
            return ApiHelper.GetRet<IList<ProductEntity>>("/dev-api/jshr/product/package/" + packageId, "", "get", token, "GetProductListByPackageId");
        }
    }
}
