/*
 * Loads resources embedded in the executing assembly by building the manifest resource name from
 * the assembly's simple name plus the requested name. GetImage decodes the resource into an Image,
 * and GetObject hands back the raw stream. Both return null for a null or empty name.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace Talvafen.Ticket
{
    /// <summary>
    /// 资源文件结构
    /// </summary>
    public class AppResource
    {
        /// <summary>
        /// Computed once when the type is first used and prefixed to every resource name below.
        /// </summary>
        private static string CurrentAssemblyName = Assembly.GetExecutingAssembly().GetName().Name;
        private static Assembly CurrentAssembly = Assembly.GetExecutingAssembly();

        /// <summary>
        /// 获取当前资源文件的图片资源
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static Image GetImage(string name)
        {
            Image imageResult = null;
            try
            {
                // A null or empty name skips the lookup, so the method returns null instead of
                // throwing.
                if (!string.IsNullOrEmpty(name))
                {
                    System.Text.StringBuilder path = new System.Text.StringBuilder();
                    //  普通文件
                    if (name[0] != '.')
                    {
                        // For example, an assembly named App and the name "Images.logo.png" give
                        // "App.Images.logo.png"; a name ".Images.logo.png" takes the else branch
                        // and gives the same result.
                        path.Append(CurrentAssemblyName + "." + name);
                    }
                    else
                    {
                        //  相对根地址
                        path.Append(CurrentAssemblyName + name);
                    }
                    // GetManifestResourceStream returns null when no resource matches, and the
                    // check below turns that into an exception.
                    Stream stream = CurrentAssembly.GetManifestResourceStream(path.ToString());
                    if (stream == null)
                        throw new Exception("加载资源文件失败");
                    // The stream is not closed here, because Image.FromStream needs it to stay
                    // open for the image's lifetime.
                    imageResult = Image.FromStream(stream);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return imageResult;
        }

        /// <summary>
        /// 获取当前资源文件的二进制数据资源
        /// </summary>
        /// <param name="name"></param>
        public static Stream GetObject(string name)
        {
            //  返回构件
            Stream streamResult = null;
            try
            {
                if (!string.IsNullOrEmpty(name))
                {
                    System.Text.StringBuilder path = new System.Text.StringBuilder();
                    //  普通方式
                    if (name[0] != '.')
                    {
                        path.Append(CurrentAssemblyName + "." + name);
                    }
                    else
                    {
                        //  相对根地址
                        path.Append(CurrentAssemblyName + name);
                    }
                    // Unlike GetImage, a missing resource yields null here, and the caller owns
                    // any stream returned.
                    streamResult = CurrentAssembly.GetManifestResourceStream(path.ToString());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return streamResult;
        }
    }
}
