using System;
using System.Linq.Expressions;
using System.Configuration;
using System.Windows;
using CommonControls.Communication;

namespace CommonControls.Configuration
{
    /// <summary>
    /// 公用的基于 <see cref="ApplicationSettingsBase"/>的应用程序设置类
    /// </summary>
    public interface ICommonAppSettings
    {
        /// <summary>
        /// 读取数据并填入<see cref="ICommonAppSettings"/>属性
        /// </summary>
        void Load();

        /// <summary>
        /// 读取数据并填入<see cref="ICommonAppSettings"/>属性
        /// </summary>
        void ReLoad();

        /// <summary>
        /// 仅读取指定名称的属性
        /// </summary>
        /// <param name="propertyNameLambda"></param>
        void LoadMemberOnly(Expression<Func<object>> propertyNameLambda);
        
        /// <summary>
        /// 保存<see cref="ICommonAppSettings"/>属性中的数据
        /// </summary>
        void Save();

        /// <summary>
        /// 仅保存指定名称的属性
        /// </summary>
        /// <param name="propertyNameLambda"></param>
        void SaveMemberOnly(Expression<Func<object>> propertyNameLambda);

        /// <summary>
        /// 设置及保存工作目录名称
        /// </summary>
        string WorkingFolderName
        {
            get;
            set;
        }
        
        /// <summary>
        /// 设置及保存应用程序版本信息
        /// </summary>
        string VersionInfo
        {
            get;
            set;
        }
        
        ICommonAppSettings ThisReference
        {
            get;
            set;
        }

    }
}
