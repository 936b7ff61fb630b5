// Unlit, vertex colour only, alpha blended: what UIColoredWidget draws with.
Shader "Unlit/PureColor"
{
    SubShader
    {
        Tags { "Queue" = "Transparent" "IgnoreProjector" = "True" "RenderType" = "Transparent" }
        Cull Off
        Lighting Off
        ZWrite Off
        Fog { Mode Off }
        Blend SrcAlpha OneMinusSrcAlpha

        Pass
        {
            BindChannels
            {
                Bind "Vertex", vertex
                Bind "Color", color
            }
        }
    }
}
