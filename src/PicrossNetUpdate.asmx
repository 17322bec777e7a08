<%@ WebService Language="C#" CodeBehind="PicrossNetUpdate.asmx.cs" Class="PicrossNetUpdate.PicrossNetUpdate" %>
