namespace WelreTix.HMI
{


    /// <summary>
    /// 数字17段led数码管的查找方案，开放的自定义的方案
    /// </summary>
    public enum DAS_LEDSegmentLookupStyle
    {
        /// <summary>
        /// 标准的器件
        /// </summary>
        LSLS_Standard = 0,

        /// <summary>
        /// 根据需求进行定制
        /// </summary>
        LSLS_Customized = 1,
    }

    /// <summary>
    /// 数字17段led数码管的查找方案，开放的自定义的方案
    /// </summary>
    public enum DAS_LCDCharLookupStyle
    {
        /// <summary>
        /// 标准的器件
        /// </summary>
        LCLS_Standard = 0,

        /// <summary>
        /// 根据需求进行定制
        /// </summary>
        LCLS_Customized = 1,
    }

    /// <summary>
    /// 点阵文本的换行方式
    /// </summary>
    public enum DAS_LCDWordWrapType
    {
        /// <summary>
        /// 不换行
        /// </summary>
        LWWT_None = 0,
        /// <summary>
        /// 换行方式1
        /// </summary>
        LWWT_WordWrap1 = 1,
        /// <summary>
        /// 换行方式2
        /// </summary>
        LWWT_WordWrap2 = 2,
        /// <summary>
        /// 换行方式3
        /// </summary>
        LWWT_WordWrap3 = 3,
    }

    /// <summary>
    /// 背景颜色渐变的方式
    /// </summary>
    public enum DAS_BkGradientStyle
    {
        /// <summary>
        /// 线性渐变的方式
        /// </summary>
        BKGS_Linear = 0,
        /// <summary>
        /// 线性渐变的方式类型2
        /// </summary>
        BKGS_Linear2,
        /// <summary>
        /// 多边形渐变
        /// </summary>
        BKGS_Polygon,
        /// <summary>
        /// 球体渐变的方式
        /// </summary>
        BKGS_Sphere,
        /// <summary>
        /// 球体渐变的方式类型1
        /// </summary>
        BKGS_Sphere2,
        /// <summary>
        /// 光圈渐变的方式
        /// </summary>
        BKGS_Shine
    }

    /// <summary>
    /// 边框颜色渐变的方式
    /// </summary>
    public enum DAS_BorderGradientStyle
    {
        /// <summary>
        /// 用不支持渐变
        /// </summary>
        BGS_None = 0,
        /// <summary>
        /// 用填充式渐变
        /// </summary>
        BGS_Flat,
        /// <summary>
        /// 环形渐变的方式
        /// </summary>
        BGS_Ring,
        /// <summary>
        /// 线性渐变的方式
        /// </summary>
        BGS_Linear,
        /// <summary>
        /// 线性渐变2
        /// </summary>
        BGS_Linear2,
        /// <summary>
        /// 多边形渐变
        /// </summary>
        BGS_Path,
    }

    /// <summary>
    /// 边框的显示样式
    /// </summary>
    public enum DAS_BorderStyle
    {
        /// <summary>
        /// 矩形边框
        /// </summary>
        BS_Rect = 0,
        /// <summary>
        /// 圆形边框
        /// </summary>
        BS_RoundRect,
    }

    /// <summary>
    /// 显示样式
    /// </summary>
    public enum DAS_DisplayStyle
    {
        /// <summary>
        /// 十六进制方式
        /// </summary>
        DS_Hex_Style = 0,
        /// <summary>
        /// 十进制方式
        /// </summary>
        DS_Dec_Style = 1,
        /// <summary>
        /// 八进制方式
        /// </summary>
        DS_Oct_Style = 2,
        /// <summary>
        /// 二进制方式
        /// </summary>
        DS_Bin_Style = 3,
        /// <summary>
        /// 类型1的时间风格
        /// </summary>
        DS_TimeAP_Style = 4,
        /// <summary>
        /// 类型2的时间风格
        /// </summary>
        DS_Time24_Style = 5,
        /// <summary>
        /// 类型1的日期风格
        /// </summary>
        DS_Date1_Style = 6,
        /// <summary>
        /// 类型2的日期风格
        /// </summary>
        DS_Date2_Style = 7,
        /// <summary>
        /// 类型1的时间与日期风格
        /// </summary>
        DS_TimeAP_Date1_Style = 8,
        /// <summary>
        /// 类型2的时间与日期风格
        /// </summary>
        DS_TimeAP_Date2_Style = 9,
        /// <summary>
        /// 类型1的时间与日期风格
        /// </summary>
        DS_Time24_Date1_Style = 10,
        /// <summary>
        /// 类型2的时间与日期风格
        /// </summary>
        DS_Time24_Date2_Style = 11,
    }

    /// <summary>
    /// 触发指数的类型
    /// </summary>
    public enum DAS_ProcessIndicatorType
    {
        /// <summary>
        /// 表示箭头类型
        /// </summary>
        PIT_Arrow = 0,
        /// <summary>
        /// 表示三角形
        /// </summary>
        PIT_Triangle,
        /// <summary>
        /// 表示矩形
        /// </summary>
        PIT_Squre,
        /// <summary>
        /// 表示菱形
        /// </summary>
        PIT_Diamond,
        /// <summary>
        /// 表示圆型或椭圆
        /// </summary>
        PIT_Circle,
        /// <summary>
        /// 表示圆弧旋转类型1
        /// </summary>
        PIT_Rotation1,
        /// <summary>
        /// 圆弧旋转类型2
        /// </summary>
        PIT_Rotation2,
        /// <summary>
        /// 圆弧旋转类型3
        /// </summary>
        PIT_Rotation3,
        /// <summary>
        /// 圆弧旋转类型4
        /// </summary>
        PIT_Rotation4,
        /// <summary>
        /// 显示曲线的方式
        /// </summary>
        PIT_Curve,
        /// <summary>
        /// 显示文本数据的方式，建议预留5个字符宽度
        /// </summary>
        PIT_Text,
        /// <summary>
        /// 显示图片数据的方式
        /// </summary>
        PIT_Image,
        /// <summary>
        /// 显示图片旋转的方式
        /// </summary>
        PIT_ImageRotation,
    }


    /// <summary>
    /// 边框的样式
    /// </summary>
    public enum DAS_ProcessBorderStyle
    {
        /// <summary>
        /// 无边框模式
        /// </summary>
        MBS_None = 0,
        /// <summary>
        /// 扁平边框模式
        /// </summary>
        MBS_Flat,
        /// <summary>
        /// 凸起边框模式
        /// </summary>
        MBS_Raised,
        /// <summary>
        /// 凹陷边框模式
        /// </summary>
        MBS_Sunken,
    }

    /// <summary>
    /// 25个基本的矩阵led点阵器件的风格
    /// </summary>
    public enum DAS_LCDMatrixStyle
    {
        /// <summary>
        /// 5乘7的矩阵形式
        /// </summary>
        LCDMS_5x7 = 0,
        /// <summary>
        /// 5乘8的矩阵形式
        /// </summary>
        LCDMS_5x8 = 1,
        /// <summary>
        /// 6乘9的矩阵形式
        /// </summary>
        LCDMS_6x9 = 2,
        /// <summary>
        /// 7乘8的矩阵形式
        /// </summary>
        LCDMS_7x8 = 3,
    }


    /// <summary>
    /// 点阵的字体类型
    /// </summary>
    public enum DAS_LCDCharTextMode
    {
        /// <summary>
        /// 仅仅是单字符串的类型
        /// </summary>
        LCTM_SingleText = 0,
        /// <summary>
        /// 第一个为显示的字符，第二个为备用的字符
        /// </summary>
        LCTM_TwoText,
        /// <summary>
        /// 表示存储m*n的字符信息
        /// </summary>
        LCTM_MultiLineConfiguration,
    }


    /// <summary>
    /// 点状的风格
    /// </summary>
    public enum DAS_LCDDotStyle
    {
        /// <summary>
        /// 圆形点
        /// </summary>
        LCDDS_Circle = 0,
        /// <summary>
        /// 矩形点
        /// </summary>
        LCDDS_Squre,
        /// <summary>
        /// 菱形点
        /// </summary>
        LCDDS_Diamond,
        /// <summary>
        /// 左三角形
        /// </summary>
        LCDMS_LeftTriangle,
        /// <summary>
        /// 右三角形
        /// </summary>
        LCDMS_RightTriangle,
        /// <summary>
        /// 上三角形
        /// </summary>
        LCDMS_TopTriangle,
        /// <summary>
        /// 下三角形
        /// </summary>
        LCDMS_BottomTriangle,
    }


    /// <summary>
    /// 点状风格
    /// </summary>
    public enum DAS_MatrixLEDShapeStyle
    {
        /// <summary>
        /// 矩形区域
        /// </summary>
        MLSS_Rect = 0,
        /// <summary>
        /// 圆角矩形
        /// </summary>
        MLSS_RoundRect,
        /// <summary>
        /// 菱形
        /// </summary>
        MLSS_Diamond,
        /// <summary>
        /// 圆形
        /// </summary>
        MLSS_Circle,
        /// <summary>
        /// 三角形,左侧为尖端
        /// </summary>
        MLSS_Left_Triangle,
        /// <summary>
        /// 右边为尖端
        /// </summary>
        MLSS_Right_Triangle,
        /// <summary>
        /// 上方为尖端
        /// </summary>
        MLSS_Top_Triangle,
        /// <summary>
        /// 下方为尖端
        /// </summary>
        MLSS_Bottom_Triangle,
    }


    /// <summary>
    /// 矩阵阵列的边框风格
    /// </summary>
    public enum DAS_MatrixLEDBordeStyle
    {
        /// <summary>
        /// 不支持渐变
        /// </summary>
        MLBS_None = 0,
        /// <summary>
        /// 填充式渐变
        /// </summary>
        MLBS_Flat,
        /// <summary>
        /// 凸起的效果
        /// </summary>
        MLBS_Raised,
        /// <summary>
        /// 凹陷的效果
        /// </summary>
        MLBS_Sunken,
        /// <summary>
        /// 高凸起的效果
        /// </summary>
        MLBS_HighRaised,
        /// <summary>
        /// 深凹陷的效果
        /// </summary>
        MLBS_DeepSunken,
        /// <summary>
        /// 扁平的3D
        /// </summary>
        MLBS_Flat3D,
        /// <summary>
        /// 环形渐变的方式
        /// </summary>
        MLBS_Ring,
        /// <summary>
        /// 多边形渐变
        /// </summary>
        MLBS_Path,
        /// <summary>
        /// 自动渐变
        /// </summary>
        MLBS_Linear,
    }

    /// <summary>
    /// 进度条头部的显示类型
    /// </summary>
    public enum DAS_ProgressHeadStyle
    {
        /// <summary>
        /// 无头部图案
        /// </summary>
        PHS_None = 0,
        /// <summary>
        /// 圆形
        /// </summary>
        PHS_Round = 1,
        /// <summary>
        /// 三角形
        /// </summary>
        PHS_Triangle = 2,
        /// <summary>
        /// 箭头样式
        /// </summary>
        PHS_Arrow = 3,
        /// <summary>
        /// 图片样式
        /// </summary>
        PHS_Image = 4
    }
}
