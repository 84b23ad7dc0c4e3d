/*
 * Starts downloading an immunization record file when the page opens. The constructor builds file
 * details from the page model, and downloadFile passes an image placeholder with the company and
 * file ids to UploadAttachment2Command, then reads the command's stored result and writes it back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Storage;
using DralaVan.Modules.MyProfile.Models;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Services;

namespace DralaVan.Modules.MyProfile.Views;

[XamlFilePath("Views/ImmunizationRecords.xaml")]
public partial class ImmunizationRecords : ContentPage
{
    public ImmunizationRecords(ImmunizationRecordsModel model)
    {
        InitializeComponent();
        var fileDetails = new GetFileDetails(model.FileId, model.FileServiceSession, model.BaseUrl, model.TokenUsed, model.CompanyId);
        // The returned task is not awaited, so the constructor returns before the download
        // finishes.
        downloadFile(fileDetails);
    }
    
    public async Task downloadFile(GetFileDetails fdetails)
    {
        byte[]? fileDataBytes = null;
        FileUpload fileResult = null;

        // Placeholder typed as a PNG image, with an empty byte list in its attachment.
        fileResult = new FileUpload
        {
            ExtensionType = FileOptionsExtension.Image,
            FileName = "imunization.png",
            Attachment = new Attachment
            {
                TempFile = new TempFile
                {
                    File = new List<byte[]>()
                }
            },
            Icon = ImageSource.FromFile("image.png"),
            IsVisible = true
        };

        await UploadAttachment2Command.DownloadFileAsync(fileResult, fdetails.CompanyId, fdetails.FileId);
        // Read only after the awaited download, because the result sits in the command's shared
        // state.
        var file = UploadAttachment2Command.GetFileResult();
        file.Attachment.TempFile.File.Add(fileDataBytes);
        UploadAttachment2Command.SetFileResult(file);
    }
}
